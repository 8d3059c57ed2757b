using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SDApp.Tests
{
    /// <summary>
    /// One STA thread with a message loop, as the program's Main has, on which the forms live;
    /// a test acts on them from its own thread and waits for the dialogs they open.
    /// </summary>
    internal static class Ui
    {
        private static readonly Control marshal = Start();

        private static Exception uiError;

        private static Control Start()
        {
            Control control = null;
            Exception startError = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                try
                {
                    Application.ThreadException += (sender, e) => uiError = e.Exception;
                    control = new Control();
                    control.CreateControl();
                }
                catch (Exception e)
                {
                    startError = e;
                }
                ready.Set();
                if (startError == null)
                {
                    Application.Run();
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            if (startError != null)
            {
                // Mono's WinForms opens the X display here; without one every test would wait for ever.
                throw new InvalidOperationException("The UI thread did not start", startError);
            }
            return control;
        }

        public static T Get<T>(Func<T> func)
        {
            return (T)marshal.Invoke(func);
        }

        public static void Do(Action action)
        {
            marshal.Invoke(action);
        }

        /// <summary>Starts an action that opens a modal dialog, without waiting for it.</summary>
        public static void Post(Action action)
        {
            marshal.BeginInvoke(action);
        }

        /// <summary>The open, shown form whose type is named so, once there is one.</summary>
        public static Form WaitFor(string typeName)
        {
            Form form = null;
            Until(() => (form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == typeName && f.Visible)) != null, typeName, "never opened");
            return form;
        }

        /// <summary>Checks the condition on the UI thread until it holds, for up to a minute.</summary>
        private static void Until(Func<bool> condition, string formName, string never)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!Get(condition))
            {
                if (uiError != null)
                {
                    throw new InvalidOperationException(formName + " failed", uiError);
                }
                if (watch.Elapsed > TimeSpan.FromSeconds(60))
                {
                    throw new TimeoutException(formName + " " + never);
                }
                Thread.Sleep(100);
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks the named button of a form, as a user does.</summary>
        public static void Click(Form form, string name)
        {
            Do(() => Find<Button>(form, name).PerformClick());
        }

        /// <summary>Clicks a button that ends a modal dialog, and waits until the code that opened it goes on.</summary>
        public static void CloseWith(Form dialog, string name)
        {
            Post(() => Find<Button>(dialog, name).PerformClick());
            HandedBack(dialog);
        }

        /// <summary>Closes a modal dialog, and waits until the code that opened it goes on.</summary>
        public static void Close(Form dialog)
        {
            Do(dialog.Close);
            HandedBack(dialog);
        }

        /// <summary>
        /// Waits until a closing modal dialog's ShowDialog has returned: till then the code that opened
        /// it has not gone on, and under Mono a click on the form that opened it can be lost.
        /// </summary>
        private static void HandedBack(Form dialog)
        {
            Until(() => !dialog.Modal, dialog.GetType().Name, "never handed back");
        }

        /// <summary>Clicks a button that opens a modal dialog, and returns the dialog.</summary>
        public static Form ClickToOpen(Form form, string name, string dialogType)
        {
            Post(() => Find<Button>(form, name).PerformClick());
            return WaitFor(dialogType);
        }

        /// <summary>Answers the open message box on its own thread, and returns its text once it is gone.</summary>
        public static string CloseMessageBox()
        {
            Form box = WaitFor("MessageBoxForm");
            // Mono's message box keeps its text in this field.
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.Invoke(new Action(box.Close));
            HandedBack(box);
            return text;
        }

        /// <summary>Types the path into the open save-file dialog, saves, and waits until the code that opened it goes on.</summary>
        public static void SaveAs(string path)
        {
            Form dialog = WaitFor("DialogForm");
            Do(() =>
            {
                All(dialog).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            HandedBack(dialog);
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}
