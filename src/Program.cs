using System;
using System.Windows.Forms;

namespace ZLogMonitor.Gui
{
    internal static class Program
    {
        /// <summary>
        /// Starts the main window; log4net takes its setup from App.config, MainForm reads the
        /// command line itself.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
