// Stand-in for the WPF start page host (src/Wpf/WpfStartPageHost.cs) in the build that runs under
// Mono, which has no WPF: a plain Windows Forms panel with the members MainForm calls. It lists no
// recent files, so nothing raises OnOpenFile here.
using System;
using System.Drawing;
using System.Windows.Forms;
using ZLogMonitor.Gui.Wpf.Context;
using ZLogMonitor.Pref;

namespace ZLogMonitor.Gui.Wpf
{
    public class WpfStartPageHost : Panel
    {
        public Action<StartPageResult> OnOpenFile;

        public void Initialize()
        {
            Controls.Add(new Label() { Text = "Start page (WPF) is not part of this build: use File > Open or drop a log here.", AutoSize = true, ForeColor = Color.White });
        }

        public void DoShow(ZLogPreferences pref)
        {
            Dock    = DockStyle.Fill;
            Visible = true;
        }

        public void DoHide()
        {
            Visible = false;
        }
    }
}
