/*
 * WinForms control that embeds the WPF start page through an ElementHost filling the control.
 * Initialize must run once before DoShow or DoHide. It creates the page, initializes the page's
 * view model, and routes the view model's open requests to this control's OnOpenFile. DoShow
 * stretches the control over its parent, reloads the history from the given preferences and makes
 * the control visible; DoHide hides it again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using ZLogMonitor.Gui.Wpf.Context;
using ZLogMonitor.Pref;

namespace ZLogMonitor.Gui.Wpf
{
    public class WpfStartPageHost : UserControl
    {
        private IContainer components;
        private WpfStartPage _startPage;
        private ElementHost elementHost;

        public WpfStartPageHost()
        {
            InitializeComponent();
        }

        public string FilenameToOpen { get; set; }
        public bool UseWindowPos { get; set; }
        /// <summary>
        /// Receives the StartPageResult from DoOpenFile; the page argument is dropped there.
        /// </summary>
        public Action<StartPageResult> OnOpenFile;

        private void DoOpenFile(CtxWpfStartPage startPage, StartPageResult result)
        {
            OnOpenFile?.Invoke(result);
        }

        public void Initialize()
        {
            _startPage = new WpfStartPage();
            _startPage.InitializeComponent();
            _startPage.MyContext.Initialize();
            _startPage.MyContext.OnOpenFile += DoOpenFile;
            elementHost.Child = _startPage;
        }

        public void DoShow(ZLogPreferences pref)
        {
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Top = 0;
            Left = 0;
            // Needs a parent; after this sizing, the four anchors keep the control resized along
            // with it.
            Height = Parent.Height;
            Width = Parent.Width;
            _startPage.MyContext.LoadItems(pref);
            _startPage.MyContext.OnShow();
            Visible = true;
        }

        public void DoHide()
        {
            Visible = false;
            _startPage.MyContext.OnHide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Docking to fill makes the ElementHost follow this control's size whenever the control is
        /// resized.
        /// </summary>
        private void InitializeComponent()
        {
            elementHost = new ElementHost();
            SuspendLayout();
            // 
            // elementHost
            // 
            elementHost.Dock = DockStyle.Fill;
            elementHost.Location = new Point(0, 0);
            elementHost.Name = "elementHost";
            elementHost.Size = new Size(739, 413);
            elementHost.TabIndex = 0;
            elementHost.Text = "elementHost1";
            elementHost.Child = null;
            // 
            // WpfStartPageHost
            // 
            Controls.Add(elementHost);
            Name = "WpfStartPageHost";
            Size = new Size(739, 413);
            ResumeLayout(false);
        }

        #endregion
    }
}
