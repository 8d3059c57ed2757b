using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using SDApp.UI;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace SDApp.Tests
{
    /// <summary>
    /// Starts each test from the program's main window. The program reads data\*.xlsx beside its
    /// exe (Application.StartupPath), which under the test host is the host's folder, so the
    /// shipped data files are laid there afresh for each test and taken away after it.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        protected static readonly string DataFolder = Path.Combine(Application.StartupPath, "data");

        protected ProgramTest()
        {
            Directory.CreateDirectory(DataFolder);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")))
            {
                File.Copy(file, Path.Combine(DataFolder, Path.GetFileName(file)), true);
            }
            Main = Ui.Get(() =>
            {
                MainForm form = new MainForm();
                form.Show();
                return form;
            });
        }

        protected MainForm Main { get; }

        public void Dispose()
        {
            Ui.Do(() =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    form.Close();
                }
            });
            Directory.Delete(DataFolder, true);
        }

        /// <summary>Clicks the "..." button of a ButtonEdit, which opens a type picker.</summary>
        protected static Form OpenPicker(Form tool, string editName, string pickerType)
        {
            Ui.Post(() => Ui.Find<ButtonEdit>(tool, editName).Controls.OfType<Button>().Single().PerformClick());
            return Ui.WaitFor(pickerType);
        }

        protected static void SetText(Form form, string name, string text)
        {
            Ui.Do(() => Ui.Find<Control>(form, name).Text = text);
        }

        protected static string GetText(Form form, string name)
        {
            return Ui.Get(() => Ui.Find<Control>(form, name).Text);
        }

        protected static Worksheet ReadSheet(string path, int index)
        {
            Workbook workbook = new Workbook();
            workbook.LoadDocument(path);
            return workbook.Worksheets[index];
        }
    }

    /// <summary>
    /// The map-service stand-in (stubs/map_api_stub.py) serving a places file of the test's own,
    /// reached as the program's HTTP proxy while the URLs in the forms stay as written.
    /// </summary>
    internal sealed class MapService : IDisposable
    {
        private readonly Process process;

        public MapService(string placesCsv)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "map_api_stub.py")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            string places = Path.GetTempFileName();
            File.WriteAllText(places, placesCsv);
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            process = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(root, "stubs", "map_api_stub.py")}\" \"{places}\" {port}") { UseShellExecute = false });
            for (int i = 0; ; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException) when (i < 100)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            process.Kill();
        }
    }
}
