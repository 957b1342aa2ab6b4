namespace ZLogMonitor.Gui
{
    partial class MainForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.MiReload = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MiClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.MiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MiHighlite = new System.Windows.Forms.ToolStripMenuItem();
            this.MiHighliteNext = new System.Windows.Forms.ToolStripMenuItem();
            this.MiHighlitePrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.MiFind = new System.Windows.Forms.ToolStripMenuItem();
            this.MiFindNext = new System.Windows.Forms.ToolStripMenuItem();
            this.MiFindPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.MiCopyText = new System.Windows.Forms.ToolStripMenuItem();
            this.MiVirtualClear = new System.Windows.Forms.ToolStripMenuItem();
            this.MiWarp = new System.Windows.Forms.ToolStripMenuItem();
            this.MiAutoscroll = new System.Windows.Forms.ToolStripMenuItem();
            this.MiTruncate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.MiConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.MiReload1 = new System.Windows.Forms.ToolStripMenuItem();
            this.InfoStrip = new System.Windows.Forms.StatusStrip();
            this.stripCurrentStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripNote = new System.Windows.Forms.ToolStripStatusLabel();
            this.StripFilename = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripBackground = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripCopyright = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripEncoding = new System.Windows.Forms.ToolStripDropDownButton();
            this.StripTheme = new System.Windows.Forms.ToolStripSplitButton();
            this.timerStrip = new System.Windows.Forms.Timer(this.components);
            this.panelHost = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.InfoStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // MiReload
            // 
            this.MiReload.Name = "MiReload";
            this.MiReload.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.MiReload.Size = new System.Drawing.Size(180, 22);
            this.MiReload.Text = "Reload";
            this.MiReload.Click += new System.EventHandler(this.MiReload_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(609, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MiOpen,
            this.MiClose,
            this.toolStripMenuItem6,
            this.MiReload,
            this.toolStripMenuItem5,
            this.MiExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // MiOpen
            // 
            this.MiOpen.Name = "MiOpen";
            this.MiOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.MiOpen.Size = new System.Drawing.Size(180, 22);
            this.MiOpen.Text = "Open";
            this.MiOpen.Click += new System.EventHandler(this.MenuOpen_Click);
            // 
            // MiClose
            // 
            this.MiClose.Name = "MiClose";
            this.MiClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F4)));
            this.MiClose.Size = new System.Drawing.Size(180, 22);
            this.MiClose.Text = "Close file";
            this.MiClose.Click += new System.EventHandler(this.MiClose_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(177, 6);
            // 
            // MiExit
            // 
            this.MiExit.Name = "MiExit";
            this.MiExit.Size = new System.Drawing.Size(180, 22);
            this.MiExit.Text = "Exit";
            this.MiExit.Click += new System.EventHandler(this.MiExit_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MiHighlite,
            this.MiHighliteNext,
            this.MiHighlitePrevious,
            this.toolStripMenuItem3,
            this.MiFind,
            this.MiFindNext,
            this.MiFindPrevious,
            this.toolStripMenuItem4,
            this.MiCopyText,
            this.MiVirtualClear,
            this.MiWarp,
            this.MiAutoscroll,
            this.MiTruncate,
            this.toolStripMenuItem1,
            this.MiConfiguration});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // MiHighlite
            // 
            this.MiHighlite.Name = "MiHighlite";
            this.MiHighlite.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.MiHighlite.Size = new System.Drawing.Size(239, 22);
            this.MiHighlite.Text = "Highlite";
            this.MiHighlite.Click += new System.EventHandler(this.MenuHighlite_Click);
            // 
            // MiHighliteNext
            // 
            this.MiHighliteNext.Name = "MiHighliteNext";
            this.MiHighliteNext.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.MiHighliteNext.Size = new System.Drawing.Size(239, 22);
            this.MiHighliteNext.Text = "Highlite next";
            this.MiHighliteNext.Click += new System.EventHandler(this.MenuHighliteNext_Click);
            // 
            // MiHighlitePrevious
            // 
            this.MiHighlitePrevious.Name = "MiHighlitePrevious";
            this.MiHighlitePrevious.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.MiHighlitePrevious.Size = new System.Drawing.Size(239, 22);
            this.MiHighlitePrevious.Text = "Highlite previous";
            this.MiHighlitePrevious.Click += new System.EventHandler(this.MenuHighlitePrevious_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(236, 6);
            // 
            // MiFind
            // 
            this.MiFind.Name = "MiFind";
            this.MiFind.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.MiFind.Size = new System.Drawing.Size(239, 22);
            this.MiFind.Text = "Find";
            this.MiFind.Click += new System.EventHandler(this.MenuFind_Click);
            // 
            // MiFindNext
            // 
            this.MiFindNext.Name = "MiFindNext";
            this.MiFindNext.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.MiFindNext.Size = new System.Drawing.Size(239, 22);
            this.MiFindNext.Text = "Find next";
            this.MiFindNext.Click += new System.EventHandler(this.MenuNext_Click);
            // 
            // MiFindPrevious
            // 
            this.MiFindPrevious.Name = "MiFindPrevious";
            this.MiFindPrevious.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Shift)));
            this.MiFindPrevious.Size = new System.Drawing.Size(239, 22);
            this.MiFindPrevious.Text = "Find previous";
            this.MiFindPrevious.Click += new System.EventHandler(this.MenuPrevious_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(236, 6);
            // 
            // MiCopyText
            // 
            this.MiCopyText.Name = "MiCopyText";
            this.MiCopyText.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.MiCopyText.Size = new System.Drawing.Size(239, 22);
            this.MiCopyText.Text = "Copy Text";
            this.MiCopyText.Click += new System.EventHandler(this.MiCopyText_Click);
            // 
            // MiVirtualClear
            // 
            this.MiVirtualClear.Name = "MiVirtualClear";
            this.MiVirtualClear.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.MiVirtualClear.Size = new System.Drawing.Size(239, 22);
            this.MiVirtualClear.Text = "Virtual clear";
            this.MiVirtualClear.Click += new System.EventHandler(this.MiVirtualClear_Click);
            // 
            // MiWarp
            // 
            this.MiWarp.Name = "MiWarp";
            this.MiWarp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.MiWarp.Size = new System.Drawing.Size(239, 22);
            this.MiWarp.Text = "Warp on/off";
            this.MiWarp.Click += new System.EventHandler(this.MiWarp_Click);
            // 
            // MiAutoscroll
            // 
            this.MiAutoscroll.Name = "MiAutoscroll";
            this.MiAutoscroll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.MiAutoscroll.Size = new System.Drawing.Size(239, 22);
            this.MiAutoscroll.Text = "Autoscoll";
            this.MiAutoscroll.Click += new System.EventHandler(this.MiAutoscroll_Click);
            // 
            // MiTruncate
            // 
            this.MiTruncate.Name = "MiTruncate";
            this.MiTruncate.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.T)));
            this.MiTruncate.Size = new System.Drawing.Size(239, 22);
            this.MiTruncate.Text = "Truncate logfile ...";
            this.MiTruncate.Click += new System.EventHandler(this.MiTruncateClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(236, 6);
            // 
            // MiConfiguration
            // 
            this.MiConfiguration.Name = "MiConfiguration";
            this.MiConfiguration.Size = new System.Drawing.Size(239, 22);
            this.MiConfiguration.Text = "Configuration";
            this.MiConfiguration.Click += new System.EventHandler(this.MiConfiguration_Click);
            // 
            // MiReload1
            // 
            this.MiReload1.Name = "MiReload1";
            this.MiReload1.Size = new System.Drawing.Size(32, 19);
            // 
            // InfoStrip
            // 
            this.InfoStrip.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.InfoStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stripCurrentStatus,
            this.stripNote,
            this.StripFilename,
            this.stripBackground,
            this.stripCopyright,
            this.stripVersion,
            this.stripEncoding,
            this.StripTheme});
            this.InfoStrip.Location = new System.Drawing.Point(0, 489);
            this.InfoStrip.Name = "InfoStrip";
            this.InfoStrip.Size = new System.Drawing.Size(609, 22);
            this.InfoStrip.TabIndex = 6;
            this.InfoStrip.Text = "statusStrip1";
            // 
            // stripCurrentStatus
            // 
            this.stripCurrentStatus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.stripCurrentStatus.Name = "stripCurrentStatus";
            this.stripCurrentStatus.Size = new System.Drawing.Size(110, 17);
            this.stripCurrentStatus.Text = "stripCurrentStatus";
            // 
            // stripNote
            // 
            this.stripNote.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.stripNote.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.stripNote.Name = "stripNote";
            this.stripNote.Size = new System.Drawing.Size(17, 17);
            this.stripNote.Text = "--";
            // 
            // StripFilename
            // 
            this.StripFilename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.StripFilename.IsLink = true;
            this.StripFilename.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.StripFilename.LinkColor = System.Drawing.Color.Black;
            this.StripFilename.Name = "StripFilename";
            this.StripFilename.Size = new System.Drawing.Size(79, 17);
            this.StripFilename.Text = "StripFilename";
            this.StripFilename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StripFilename.ToolTipText = "Double click to open in the Explorer";
            this.StripFilename.Click += new System.EventHandler(this.StripFilename_Click);
            // 
            // stripBackground
            // 
            this.stripBackground.BackColor = System.Drawing.SystemColors.Control;
            this.stripBackground.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.stripBackground.ForeColor = System.Drawing.SystemColors.Highlight;
            this.stripBackground.Image = ((System.Drawing.Image)(resources.GetObject("stripBackground.Image")));
            this.stripBackground.Name = "stripBackground";
            this.stripBackground.Size = new System.Drawing.Size(117, 17);
            this.stripBackground.Text = "stripBackground";
            // 
            // stripCopyright
            // 
            this.stripCopyright.Name = "stripCopyright";
            this.stripCopyright.Size = new System.Drawing.Size(97, 17);
            this.stripCopyright.Spring = true;
            this.stripCopyright.Text = "stripCopyright";
            this.stripCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stripVersion
            // 
            this.stripVersion.Name = "stripVersion";
            this.stripVersion.Size = new System.Drawing.Size(45, 17);
            this.stripVersion.Text = "Version";
            this.stripVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stripEncoding
            // 
            this.stripEncoding.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.stripEncoding.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.stripEncoding.Image = ((System.Drawing.Image)(resources.GetObject("stripEncoding.Image")));
            this.stripEncoding.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripEncoding.Name = "stripEncoding";
            this.stripEncoding.Size = new System.Drawing.Size(70, 20);
            this.stripEncoding.Text = "Encoding";
            this.stripEncoding.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StripTheme
            // 
            this.StripTheme.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.StripTheme.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.StripTheme.Image = ((System.Drawing.Image)(resources.GetObject("StripTheme.Image")));
            this.StripTheme.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.StripTheme.Name = "StripTheme";
            this.StripTheme.Size = new System.Drawing.Size(59, 20);
            this.StripTheme.Text = "Theme";
            this.StripTheme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.StripTheme.ButtonClick += new System.EventHandler(this.StripTheme_ButtonClick);
            // 
            // timerStrip
            // 
            this.timerStrip.Interval = 5000;
            this.timerStrip.Tick += new System.EventHandler(this.TimerStrip_Tick);
            // 
            // panelHost
            // 
            this.panelHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(76)))), ((int)(((byte)(85)))));
            this.panelHost.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelHost.Location = new System.Drawing.Point(0, 27);
            this.panelHost.Name = "panelHost";
            this.panelHost.Size = new System.Drawing.Size(609, 459);
            this.panelHost.TabIndex = 3;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.ClientSize = new System.Drawing.Size(609, 511);
            this.Controls.Add(this.InfoStrip);
            this.Controls.Add(this.panelHost);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(600, 550);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZLogMonitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.InfoStrip.ResumeLayout(false);
            this.InfoStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel panelHost;
        private System.Windows.Forms.ToolStripMenuItem MiReload;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MiOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem MiReload1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MiHighlite;
        private System.Windows.Forms.ToolStripMenuItem MiHighliteNext;
        private System.Windows.Forms.ToolStripMenuItem MiHighlitePrevious;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem MiFind;
        private System.Windows.Forms.ToolStripMenuItem MiFindNext;
        private System.Windows.Forms.ToolStripMenuItem MiFindPrevious;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem MiVirtualClear;
        private System.Windows.Forms.StatusStrip InfoStrip;
        private System.Windows.Forms.ToolStripStatusLabel stripCurrentStatus;
        private System.Windows.Forms.ToolStripStatusLabel StripFilename;
        private System.Windows.Forms.ToolStripStatusLabel stripCopyright;
        private System.Windows.Forms.ToolStripMenuItem MiAutoscroll;
        private System.Windows.Forms.ToolStripStatusLabel stripNote;
        private System.Windows.Forms.Timer timerStrip;
        private System.Windows.Forms.ToolStripSplitButton StripTheme;
        private System.Windows.Forms.ToolStripStatusLabel stripBackground;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem MiConfiguration;
        private System.Windows.Forms.ToolStripMenuItem MiTruncate;
        private System.Windows.Forms.ToolStripStatusLabel stripVersion;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem MiClose;
        private System.Windows.Forms.ToolStripMenuItem MiExit;
        private System.Windows.Forms.ToolStripMenuItem MiWarp;
        private System.Windows.Forms.ToolStripMenuItem MiCopyText;
        private System.Windows.Forms.ToolStripDropDownButton stripEncoding;
    }
}
