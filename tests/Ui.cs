using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ScintillaNET;
using Xunit;
using ZLogMonitor.Gui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZLogMonitor.Tests
{
    /// <summary>
    /// Runs test bodies on one STA thread with a Windows Forms synchronization context, as the
    /// program's UI thread is, and pumps its messages while a test waits.
    /// </summary>
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> _Work = new BlockingCollection<Action>();

        static Ui()
        {
            // The preferences of the tests go to a folder of their own.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "ZLogMonitor.Tests"));
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach ( Action work in _Work.GetConsumingEnumerable() )
                    work();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                _Work.Add(() =>
                {
                    try { body(); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                });
                Assert.True(done.Wait(120000), "test body hangs");
            }
            if ( error != null )
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static void WaitFor(Func<bool> condition, int timeoutMs = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while ( !condition() )
            {
                Assert.True(watch.ElapsedMilliseconds < timeoutMs, "condition not met in time");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Lets the UI run for a while, e.g. longer than a poll, to see that nothing comes.
        /// </summary>
        public static void Idle(int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            WaitFor(() => watch.ElapsedMilliseconds > ms);
        }

        /// <summary>
        /// Closes the next modal dialog (a message box or a dialog of the program) with that result,
        /// as a person would with its buttons.
        /// </summary>
        public static void Answer(DialogResult result)
        {
            var timer = new System.Windows.Forms.Timer() { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if ( dialog != null )
                {
                    timer.Dispose();
                    dialog.DialogResult = result;
                }
            };
            timer.Start();
        }

        public static string TempLog(string text)
        {
            string file = Path.Combine(Path.GetTempPath(), "ZLogMonitor.Tests", Guid.NewGuid().ToString("N") + ".log");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
            return file;
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }

    /// <summary>
    /// The main window as the program starts it, with a log dropped on it.
    /// </summary>
    internal sealed class App : IDisposable
    {
        public readonly MainForm Form = new MainForm();

        public App(string logText = null)
        {
            Properties.Settings.Default.LastVersionCheck = DateTime.Now;
            Form.Show();
            if ( logText != null )
                Drop(LogFile = Ui.TempLog(logText));
        }

        public string LogFile { get; private set; }

        public ZLogView View => (ZLogView)Ui.Field(Form, "_LogViewer");

        public Scintilla Editor => (Scintilla)Ui.Field(View, "_Sct");

        public ToolStripItem Item(string name) => (ToolStripItem)Ui.Field(Form, name);

        public void Click(string name) => Item(name).PerformClick();

        public void Drop(string file)
        {
            var data = new DataObject(DataFormats.FileDrop, new[] { file });
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Form, new object[] { new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}
