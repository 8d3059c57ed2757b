using DevExpress.Spreadsheet;
using DevExpress.XtraGrid;
using DevExpress.XtraSpreadsheet;
using SDApp.UI.TOOL;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SDApp.Tests
{
    public class CollectionTests : ProgramTest
    {
        /// <summary>
        /// 55 restaurants in the extent's south-west cell (more than a page of either service), one
        /// in its north-east cell, one shop that matches neither keyword nor type, and one
        /// restaurant in the strip just east of the extent.
        /// </summary>
        private static string Places()
        {
            StringBuilder csv = new StringBuilder("name,lng,lat,address,telephone,type,typecode\n");
            for (int i = 0; i < 55; i++)
            {
                csv.AppendLine(string.Format(CultureInfo.InvariantCulture, "中餐厅{0},{1},32.005,地址{0},,餐饮服务;中餐厅;中餐厅,050100", i, 118.741 + i * 0.00015));
            }
            csv.AppendLine("东北角中餐厅,118.855,32.075,东北角,025-1,餐饮服务;中餐厅;中餐厅,050100");
            csv.AppendLine("超市,118.745,32.005,一层,,购物服务;超级市场;超市,060400");
            csv.AppendLine("界外中餐厅,118.865,32.005,界外,,餐饮服务;中餐厅;中餐厅,050100");
            return csv.ToString();
        }

        /// <summary>Chooses the output file with 浏览 and presses 确定, as a user does.</summary>
        private static string Start(Form tool)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            Ui.Post(() => Ui.Find<Button>(tool, "btn_filePathBrowser").PerformClick());
            Ui.SaveAs(path);
            Ui.Click(tool, "btn_ok");
            return path;
        }

        /// <summary>Runs a tool until its closing message, which must begin so; returns the file once the worker has ended.</summary>
        private static string Run(Form tool, string message)
        {
            string path = Start(tool);
            Assert.StartsWith(message, Ui.CloseMessageBox());
            // Under Mono a save fails while the file is open for reading, so it is read only
            // after the worker ends.
            Assert.True(Worker(tool).Join(TimeSpan.FromSeconds(60)));
            return path;
        }

        private static Thread Worker(Form tool)
        {
            return (Thread)tool.GetType().GetField("thread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tool);
        }

        /// <summary>Runs a tool to the end, closes it with 关闭 and checks that the main window shows the workbook.</summary>
        private string Collect(Form tool)
        {
            string path = Run(tool, "解析完成！");
            Ui.CloseWith(tool, "simpleButton1");
            Assert.Equal(new[] { "Sheet1", "GridPoints_Sheet" }, Ui.Get(() => Ui.Find<SpreadsheetControl>(Main, "spreadsheetControl1").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray()));
            return path;
        }

        /// <summary>Opens a tool with a keyword and a type code typed in.</summary>
        private Form OpenTool(string tool)
        {
            Form form = Ui.ClickToOpen(Main, tool == "BaiduPOIGetForm" ? "btn_baiduPOI" : "btn_gaodePOI", tool);
            SetText(form, "param02_poiType", "中餐厅");
            SetText(form, "param02_poiTypeCode", "050100");
            return form;
        }

        private static object[] Row(Worksheet sheet, int row)
        {
            return Enumerable.Range(0, sheet.GetUsedRange().ColumnCount).Select(c => sheet[row, c].Value).ToArray();
        }

        /// <summary>The grid sheet holds 4 corner rows for each of the 12 by 8 cells, the last reaching the extent's far corner.</summary>
        private static void AssertGrid(string path, double lastLat)
        {
            Worksheet grid = ReadSheet(path, 1);
            Assert.Equal(1 + 4 * 96, grid.GetUsedRange().RowCount);
            Assert.Equal(new object[] { 384.0, 96.0 }, Row(grid, 384).Take(2));
            Assert.Equal(118.86, (double)grid[383, 2].Value, 6);
            Assert.Equal(lastLat, (double)grid[383, 3].Value, 6);
        }

        [Fact]
        public void BaiduCollectsEveryPageOfEachCell()
        {
            using (new MapService(Places()))
            {
                Form tool = Ui.ClickToOpen(Main, "btn_baiduPOI", "BaiduPOIGetForm");
                // The extent library's default area, its north-west corner first, as the labels ask.
                Ui.Do(() => Main.extentCoor.SetCoor(118.74, 32.08, 118.86, 32.00));
                Ui.Click(tool, "btn_defaultExtent");
                SetText(tool, "param02_poiType", "中餐厅");
                SetText(tool, "param02_poiTypeCode", "美食");
                string path = Collect(tool);

                Worksheet places = ReadSheet(path, 0);
                Assert.Equal(new object[] { "name", "lng", "lat", "address", "telephone", "detail", "uid" }, Row(places, 0));
                string[] names = Enumerable.Range(1, places.GetUsedRange().RowCount - 1).Select(r => places[r, 0].Value.ToString()).ToArray();
                Assert.Equal(Enumerable.Range(0, 55).Select(i => "中餐厅" + i).Concat(new[] { "东北角中餐厅" }).OrderBy(n => n), names.OrderBy(n => n));
                Assert.Equal(new object[] { "东北角中餐厅", 118.855, 32.075, "东北角", "025-1", "1" }, Row(places, 56).Take(6));
                AssertGrid(path, 32.08);
            }
        }

        [Fact]
        public void GaodeCollectsEveryPageOfEachCell()
        {
            using (new MapService(Places()))
            {
                Form tool = Ui.ClickToOpen(Main, "btn_gaodePOI", "GaodePOIGetForm");
                Form picker = OpenPicker(tool, "param02_poiType", "GaodePOITypeForm");
                Ui.Do(() =>
                {
                    GridControl grid = Ui.Find<GridControl>(picker, "gridControl1");
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                });
                Ui.CloseWith(picker, "btn_ok");
                string path = Collect(tool);

                Worksheet places = ReadSheet(path, 0);
                Assert.Equal(new object[] { "id", "name", "type", "typecode", "biz_type", "address", "lng", "lat", "tel" }, Row(places, 0).Take(9));
                Assert.Equal(57, places.GetUsedRange().RowCount);
                Assert.Equal(new object[] { "东北角中餐厅", "餐饮服务;中餐厅;中餐厅", "050100", "", "东北角", 118.855, 32.075, "025-1" }, Row(places, 1).Skip(1).Take(8));
                Assert.Equal(56, Enumerable.Range(1, 56).Select(r => places[r, 1].Value).Distinct().Count());
                AssertGrid(path, 32.00);
            }
        }

        [Fact]
        public void OkStartsNothingWhileAFieldIsBlankOrTheGaodeTypeIsUnknown()
        {
            Form baidu = Ui.ClickToOpen(Main, "btn_baiduPOI", "BaiduPOIGetForm");
            SetText(baidu, "param02_poiType", "中餐厅");
            SetText(baidu, "param02_poiTypeCode", "美食");
            Ui.Click(baidu, "btn_ok");
            Assert.True(Ui.Get(() => Ui.Find<Button>(baidu, "btn_ok").Enabled));
            Ui.Close(baidu);

            Form gaode = Ui.ClickToOpen(Main, "btn_gaodePOI", "GaodePOIGetForm");
            SetText(gaode, "param01_excelPath", "/tmp/x.xlsx");
            SetText(gaode, "param02_poiType", "中餐厅");
            Ui.Post(() => Ui.Find<Button>(gaode, "btn_ok").PerformClick());
            Ui.CloseMessageBox();
            Assert.True(Ui.Get(() => Ui.Find<Button>(gaode, "btn_ok").Enabled));
        }

        [Fact]
        public void ACellWhoseReplyIsNoDataSetIsSkipped()
        {
            // DataSet.ReadXml refuses an element with an attribute and a child of one name.
            using (new FixedReply("200 OK", "<response><status>1</status><poi type=\"x\"><type>x</type></poi></response>", 0))
            {
                foreach (string name in new[] { "BaiduPOIGetForm", "GaodePOIGetForm" })
                {
                    string path = Collect(OpenTool(name));
                    Assert.Equal(1, ReadSheet(path, 0).GetUsedRange().RowCount);
                    AssertGrid(path, name == "BaiduPOIGetForm" ? 32.08 : 32.00);
                }
            }
        }

        [Fact]
        public void AFailedRequestOrAReplyThatIsNoXmlEndsTheRunAndSavesWhatWasGathered()
        {
            foreach (var (name, status, body, header) in new[] { ("BaiduPOIGetForm", "500 Internal Server Error", "", "name"), ("GaodePOIGetForm", "200 OK", "<html>", "id") })
            {
                using (new FixedReply(status, body, 0))
                {
                    Form tool = OpenTool(name);
                    string path = Run(tool, "请求失败：");
                    Assert.Equal(header, ReadSheet(path, 0)[0, 0].Value);
                    Ui.Post(() => Ui.Find<Button>(tool, "simpleButton1").PerformClick());
                    Assert.Equal("未执行成功任何任务！", Ui.CloseMessageBox());
                }
            }
        }

        [Fact]
        public void ClosingAToolDuringARunStopsTheRun()
        {
            using (new FixedReply("200 OK", "<response><status>1</status></response>", 200))
            {
                foreach (string name in new[] { "BaiduPOIGetForm", "GaodePOIGetForm" })
                {
                    Form tool = OpenTool(name);
                    string path = Start(tool);
                    Thread.Sleep(1000);
                    if (name == "BaiduPOIGetForm")
                    {
                        // The window's close box.
                        Ui.Close(tool);
                    }
                    else
                    {
                        Ui.Post(() => Ui.Find<Button>(tool, "simpleButton1").PerformClick());
                        Assert.Equal("未执行成功任何任务！", Ui.CloseMessageBox());
                    }
                    // The run ends as 取消 ends it, by an abort, and not by an exception on reaching
                    // the closed form (which ends the program where unhandled exceptions do).
                    Assert.True(Worker(tool).Join(TimeSpan.FromSeconds(5)));
                    Assert.NotEqual((ThreadState)0, Worker(tool).ThreadState & (ThreadState.AbortRequested | ThreadState.Aborted));
                    Assert.Equal(0, ReadSheet(path, 0).GetUsedRange().RowCount);
                }
            }
        }

        [Fact]
        public void GridCountsCoverTheDefaultExtentAndGiveAPartialStripItsCell()
        {
            foreach (Form tool in new Form[] { Ui.Get(() => new BaiduPOIGetForm(null, Main)), Ui.Get(() => new GaodePOIGetForm(null, Main)) })
            {
                int Count(string method, double span) => (int)tool.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tool, new object[] { span, 0.01 });
                Assert.Equal(12, Count("GetGridColCount", 118.86 - 118.74));
                Assert.Equal(13, Count("GetGridColCount", 118.865 - 118.74));
                Assert.Equal(8, Count("GetGridRowCount", tool is BaiduPOIGetForm ? 32.00 - 32.08 : 32.08 - 32.00));
            }
        }
    }

    /// <summary>
    /// A map service that gives every request the same reply after a pause, reached as the
    /// program's HTTP proxy: for replies that the stand-in never gives.
    /// </summary>
    internal sealed class FixedReply : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

        public FixedReply(string status, string body, int pause)
        {
            listener.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            byte[] content = Encoding.UTF8.GetBytes(body);
            // Each connection serves one request. Mono's WebClient reads Proxy-Connection, not
            // Connection, from a proxy's reply, and without it sends the next request on the
            // closed connection.
            byte[] reply = Encoding.ASCII.GetBytes($"HTTP/1.1 {status}\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: {content.Length}\r\nConnection: close\r\nProxy-Connection: close\r\n\r\n").Concat(content).ToArray();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        {
                            StreamReader request = new StreamReader(client.GetStream());
                            while (!string.IsNullOrEmpty(request.ReadLine()))
                            {
                            }
                            Thread.Sleep(pause);
                            client.GetStream().Write(reply, 0, reply.Length);
                        }
                    }
                }
                catch (SocketException)
                {
                    // The listener was stopped.
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
