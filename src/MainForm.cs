/*
 * Runs a log-file viewer whose window switches between a start page and a ZLogView, both placed in
 * the same host panel. MainForm_Load builds both views, the preference store, the theme and
 * encoding menus, and then opens a file named on the command line. Files also arrive by
 * drag-and-drop, from the start page and from the Open dialog, and every one of these paths ends
 * in Open. Open looks up the file's stored preferences, picks a load-size limit and loads the file
 * into the viewer. _PrefFile holds the preferences of the open file and is written back when the
 * file is closed or the form closes. UpdateMenu runs after each switch, so the enabled menu items
 * follow whether the viewer is visible.
 */
using log4net;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Media;
using System.Windows.Forms;
using System.Diagnostics;
using ScintillaNET;

namespace ZLogMonitor.Gui
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Logger keyed by the declaring type, so every entry from this form carries MainForm's
        /// full type name.
        /// </summary>
        private static readonly ILog _Log    = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Created in MainForm_Load; its Visible flag is the state UpdateMenu and
        /// StripFilename_Click read to decide whether a file is open.
        /// </summary>
        private ZLogView _LogViewer;
        private Pref.ZLogPreferences _Preferences;
        /// <summary>
        /// Preferences of the file shown now: set by Open and ChangeEncoding_Click, written back
        /// and cleared by DoCloseFile, and null while the start page is up.
        /// </summary>
        private Pref.ZLogPrefFile _PrefFile;
        private Visual.ZThemeList _ZThemeList;
        private Wpf.WpfStartPageHost _HomeScreen;
        private Common.DragDropHelper _DragDropHelper;
        /// <summary>
        /// Suffix that OnTextChange appends to the filename label; Open sets it only when just the
        /// tail of a file larger than the chosen limit is loaded.
        /// </summary>
        private string _LoadHint = "";

        public MainForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The viewer is disposed together with the designer container, which owns the strip
            // timer and the tooltip.
            if ( disposing && (components != null) )
            {
                components.Dispose();
                _LogViewer.Dispose();
            }
            base.Dispose(disposing);
        }

        public ZLogView LogViewer         { get { return _LogViewer; } }

        /// <summary>
        /// The order matters: UpdateMenu reads _LogViewer.Visible, and the closing Open call needs
        /// the preferences, the viewer and the start page, so all three are built before them.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            _Log.Info("start main form");
            //__ add drop
            _DragDropHelper = new Common.DragDropHelper();
            _DragDropHelper.OnFileDrop += DragDropHelper_OnFileDrop;
            //___________________ init home screen
            _HomeScreen                = new Wpf.WpfStartPageHost();
            _HomeScreen.OnOpenFile    += HomeScreen_OnOpenFile;
            // The start page and the viewer share panelHost; only their Visible flags decide which
            // one is seen.
            panelHost.Controls.Add(_HomeScreen);
            //___________________Read from last session
            if ( Properties.Settings.Default.UpgradeRequired )
            {
                // Migrate the user settings to new version of application
                Properties.Settings.Default.Upgrade();
                // Reset the flag, so we won't migrate next time
                Properties.Settings.Default.UpgradeRequired = false;
                Properties.Settings.Default.Save();
            }
            //___________________form stuff
            Common.CommonUtil.WindowPosFromString(Properties.Settings.Default.FormMainPos, false, this);
            // Placeholders until a file loads; the filename label is no link, because there is no
            // file to show in Explorer.
            stripCurrentStatus.Text   = "--";
            StripFilename.Text        = "no file loaded";
            StripFilename.IsLink      = false;
            stripCopyright.Text       = Common.CommonUtil.CopyrightText;
            stripVersion.Text         = "V" + Common.CommonUtil.GetCurrentVersion()?.ToString();
            stripNote.Text            = "";
            // Clicking the status label runs the same handler as the Autoscroll menu item and
            // jumps to the end of the log.
            stripCurrentStatus.Click += MiAutoscroll_Click;
            stripBackground.Visible   = false;
            //___________________preferences
            _Preferences              = new Pref.ZLogPreferences();
            //___________________theme
            _ZThemeList               = new Visual.ZThemeList();
            //___________________init view
            _LogViewer = new ZLogView();
            // Restores the theme by the name that ThemeItem_Click saved in an earlier session.
            _LogViewer.Theme          = _ZThemeList.FindOrDefault(Properties.Settings.Default.ZTheme);
            _LogViewer.OnAutoscrollChange += OnAutoscrollChange;
            _LogViewer.OnTextChange   += OnTextChange;
            _LogViewer.OnBackgroundTaskStart += LogViewer_OnBackgroundTaskStart;
            _LogViewer.OnBackgroundTaskEnd += LogViewer_OnBackgroundTaskEnd;
            // The viewer stays hidden until Open shows it, so the start page is what appears
            // first.
            _LogViewer.Visible        = false;
            panelHost.Controls.Add(_LogViewer);
            //___________________load encodings
            InitEncodings();
            //___________________load themes
            foreach ( Visual.IZTheme theme in _ZThemeList.GetThemes() )
            {
                // Each theme becomes a drop-down entry with the theme object in Tag, where
                // ThemeItem_Click reads it back.
                ToolStripItem item    = StripTheme.DropDownItems.Add(theme.DisplayName);
                item.Tag              = theme;
                item.Click           += ThemeItem_Click;
            }
            StripTheme.Text           = _LogViewer.Theme.DisplayName;
            // The viewer is still hidden here, so UpdateMenu disables every file-dependent command
            // at start-up.
            UpdateMenu();
            _HomeScreen.Initialize();
            _HomeScreen.DoShow(_Preferences);
            // _____________________start
            _DragDropHelper.Attach(this);
            // Index 0 of GetCommandLineArgs is the program path, so args[1] is the first real
            // argument; only that one is opened, and with restoreWindow true, so the saved bounds
            // for that file apply.
            string[] args             = Environment.GetCommandLineArgs();
            if ( args.Length > 1 )
            {
                Open(args[1], true);
            }
        }

        /// <summary>
        /// Fills the encoding drop-down with UTF-8, the platform default and ASCII, each Encoding
        /// stored in Tag; the button stays hidden until Open shows it.
        /// </summary>
        private void InitEncodings()
        {
            stripEncoding.Visible    = false;
            var itemUtf8 = stripEncoding.DropDownItems.Add(Encoding.UTF8.EncodingName );
            itemUtf8.Tag             = Encoding.UTF8;
            itemUtf8.Click          += ChangeEncoding_Click;
            var itemAnsi = stripEncoding.DropDownItems.Add(Encoding.Default.EncodingName);
            itemAnsi.Tag             = Encoding.Default;
            itemAnsi.Click          += ChangeEncoding_Click;
            var itemAscii = stripEncoding.DropDownItems.Add(Encoding.ASCII.EncodingName);
            itemAscii.Tag            = Encoding.ASCII;
            itemAscii.Click         += ChangeEncoding_Click;
        }

        private void ChangeEncoding_Click(object sender, EventArgs e)
        {
            using (new Helper.WaitCursor())
            {
                Encoding encoding = (Encoding)((ToolStripItem)sender)?.Tag;
                // Comparing code pages means that choosing the encoding already in use does not
                // reload the file.
                if (encoding != null && encoding.CodePage != _LogViewer.Encoding.CodePage)
                {
                    // Storing the code page in this file's preferences makes the next Open of the
                    // same file decode it the same way.
                    _PrefFile          = _Preferences.GetOrCreate(_LogViewer.FileInfo?.FullName);
                    _PrefFile.CodePage = encoding.CodePage;
                    stripEncoding.Text = encoding.EncodingName;
                    _LogViewer.Encoding = encoding;
                    // Reloads with the current size limit, because the text already shown was
                    // decoded with the old encoding.
                    _LogViewer.OpenLogfile(_LogViewer.FileInfo?.FullName, _LogViewer.MaxLoadSize);
                }
            }
        }

        //_____________________ drag drop
        private void DragDropHelper_OnFileDrop(object sender, EventArgs e)
        {
            // Only the first dropped file is opened; any others are ignored.
            string[]   files           = ((Common.DragDropHelper) sender).DropedFiles;
            if ( files.Length > 0 )
            {
                _Log.Info("Drop file " + files[0]);
                // Closing first saves the old file's window bounds before _PrefFile is replaced;
                // restoreWindow is false, so the window keeps its current size and place.
                DoCloseFile();
                Open(files[0], false);
            }
        }

        //____________________________ Home
        private void HomeScreen_OnOpenFile(Wpf.Context.StartPageResult startPageResult)
        {
            _Log.Info("Open form home screen " + startPageResult.FullFilename);
            // The start page decides whether the stored window bounds for this file are applied.
            Open(startPageResult.FullFilename, startPageResult.UseWindowPos);
        }

        private void LogViewer_OnBackgroundTaskEnd(object sender, ZLogEvent e)
        {
            stripBackground.Visible   = false;
        }

        private void LogViewer_OnBackgroundTaskStart(object sender, ZLogEvent e)
        {
            // Shows the task's text while a background task runs; LogViewer_OnBackgroundTaskEnd
            // hides the label again.
            stripBackground.Text      = e.Text;
            stripBackground.Visible   = true;
        }

        private void ThemeItem_Click(object sender, EventArgs e)
        {
            Visual.IZTheme theme = (Visual.IZTheme)((ToolStripItem)sender).Tag;
            _LogViewer.Theme          = theme;
            StripTheme.Text           = _LogViewer.Theme.DisplayName;
            // Saved so that MainForm_Load picks the same theme at the next start.
            Properties.Settings.Default.ZTheme  = theme.Name;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Saves the window bounds into _PrefFile, stops monitoring and clears the viewer but
        /// leaves it visible; CloseFile adds the switch back to the start page, while the drop path
        /// opens the next file at once.
        /// </summary>
        private void DoCloseFile()
        {
            _Log.Info("Close file");
            if ( _PrefFile != null )
            {
                // When the window is maximized or minimized, Location and Size describe that
                // state; RestoreBounds gives the normal-state bounds, so a later restore comes
                // back at a usable size.
                if ( WindowState == FormWindowState.Normal )
                {
                    _PrefFile.WindowLocation = this.Location;
                    _PrefFile.WindowSize     = this.Size;
                }
                else
                {
                    _PrefFile.WindowLocation = this.RestoreBounds.Location;
                    _PrefFile.WindowSize     = this.RestoreBounds.Size;
                }
                //Re-Read Window position
                _Preferences.Reload();
                // The store is re-read before this entry is added, so the save writes it on top of
                // what is currently stored on disk.
                _Preferences.Add(_PrefFile);
                _Preferences.Save();
                // Saved once: exit with the start page shown leaves the closed file's place.
                _PrefFile                = null;
            }
            // Monitoring is switched off before the text is cleared.
            _LogViewer.Monitor        = false;
            _LogViewer.Clear();
        }

        private void CloseFile()
        {
            DoCloseFile();
            _LogViewer.Visible        = false;
            // The start page is handed the preferences that were just saved.
            _HomeScreen.DoShow(_Preferences);
            UpdateMenu();
        }

        /// <summary>
        /// A path that does not exist returns at once, with no log entry and no message.
        /// </summary>
        private void Open(String filename, bool restoreWindow)
        {
            FileInfo file = new FileInfo(filename);
            if (!file.Exists)
            {
                return;
            }
            _Log.Info(String.Format("open file {0} size = {1} bytes", filename, file.Length));
            // Starts with the default limit; only when the size warning is on and the file is
            // larger than that default does the dialog let the user choose another limit.
            ZLogMaxsize maxLogSize    = ZLogMaxsize.Default;
            if (Properties.Settings.Default.WarnMaxLogsize 
                && file.Length > ZLogMaxsize.Default.Size 
                && !maxLogSize.IsNoLimit)
            {
                maxLogSize            = Dialogs.WarnLogSize.Open(file);
            }
            // If the chosen limit is smaller than the file, the hint reads "loaded last (limit)";
            // a no-limit choice or a file that fits leaves it empty.
            if (file.Length > maxLogSize.Size && !maxLogSize.IsNoLimit)
            {
                _LoadHint             = String.Format("loaded last ({0})", maxLogSize);
            }
            else
            {
                _LoadHint             = "";
            }
            // GetOrCreate returns a stored or a new entry, and its CodePage drives both the
            // encoding label and the viewer's decoding.
            _PrefFile                 = _Preferences.GetOrCreate(filename);
            stripEncoding.Text        = Encoding.GetEncoding(_PrefFile.CodePage ).EncodingName;
            _HomeScreen.DoHide();
            stripEncoding.Visible     = true;
            _LogViewer.Visible        = true;
            // The encoding and the wrap setting are set before OpenLogfile, so the first load
            // already uses them.
            _LogViewer.Encoding       = Encoding.GetEncoding(_PrefFile.CodePage);
            _LogViewer.EnableWarpText = Properties.Settings.Default.LineWarpOnLoad;
            _LogViewer.OpenLogfile(filename, maxLogSize);
            //___________________form stuff
            this.Text                 = "ZLog: " + Path.GetFileName(filename);
            // Saved bounds apply only when the stored width and height both exceed 20; a stored
            // 0×0 size, for example, leaves the window as it is.
            if (restoreWindow)
            {
                if (_PrefFile.WindowSize.Width > 20)
                {
                    if (_PrefFile.WindowSize.Height > 20)
                    {
                        this.Size     = _PrefFile.WindowSize;
                        this.Location = _PrefFile.WindowLocation;
                    }
                }
            }
            UpdateMenu();
        }

        private void UpdateMenu()
        {
            // Every file command follows a single flag: whether the viewer, rather than the start
            // page, is showing.
            bool visible              = _LogViewer.Visible;
            MiReload.Enabled          = visible;
            MiHighlite.Enabled        = visible;
            MiHighliteNext.Enabled    = visible;
            MiHighlitePrevious.Enabled= visible;
            MiFind.Enabled            = visible;
            MiFindNext.Enabled        = visible;
            MiFindPrevious.Enabled    = visible;
            MiVirtualClear.Enabled    = visible;
            MiAutoscroll.Enabled      = visible;
            MiTruncate.Enabled        = visible;
            MiClose.Enabled           = visible;
            MiWarp.Enabled            = visible;
            MiCopyText.Enabled        = visible;
            StripTheme.Enabled        = visible;
            stripEncoding.Visible     = visible;
            // With no file loaded, the label is reset here; with a file loaded, its text comes
            // from OnTextChange, and this method only turns it into a link.
            if (!visible)
            {//No file is loaded
                StripFilename.Text    = "no file loaded";
                StripFilename.IsLink  = false;
                return;
            }
            StripFilename.IsLink      = true;
        }

        private void OnTextChange(object sender, ZLogEvent e)
        {
            ZLogView viewer           = (ZLogView)sender;
            // Builds "name (last write time) size hint", where the hint is empty unless Open
            // loaded only the file's tail.
            string   name             = Path.GetFileName(viewer.FileInfo?.FullName);
            StripFilename.Text        = name + " (" + viewer.FileInfo?.LastWriteTime + ") " 
                + Common.CommonUtil.GetFileSize( viewer.LogfileSize ) + " " + _LoadHint;
        }

        private void OnAutoscrollChange(object sender, ZLogEvent e)
        {
            ZLogView viewer           = (ZLogView)sender;
            // The text and colour tell the user whether new lines will scroll into view; red marks
            // that autoscroll is off.
            if ( viewer.Autoscroll )
            {
                stripCurrentStatus.ForeColor = SystemColors.ControlText;
                stripCurrentStatus.Text      = "Auto scroll";
            }
            else
            {
                stripCurrentStatus.Text      = "Auto scroll disabled";
                stripCurrentStatus.ForeColor = Color.Red;
            }
        }

        //_______________ close ?
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unlike DoCloseFile, this saves the open file's bounds only when the window is
            // Normal, so exiting while maximized leaves that file's stored bounds unchanged.
            _Log.Info("Close ZLogViewer");
            _LogViewer.Monitor        = false;
            if ( _PrefFile != null )
            {
                if (WindowState == FormWindowState.Normal)
                {
                    _PrefFile.WindowLocation = this.Location;
                    _PrefFile.WindowSize     = this.Size;
                    //Re-Read Window position
                    _Preferences.Reload();
                    _Preferences.Add(_PrefFile);
                    _Preferences.Save();
                }
            }
            // The main window position is saved on every exit, whether or not a file is open.
            Properties.Settings.Default.FormMainPos = Common.CommonUtil.WindowPosToString(this);
            Properties.Settings.Default.Save();
            _LogViewer.Dispose();
        }

        private void SetNoteText(String text)
        {
            // The note shows until the next TimerStrip_Tick, which the designer sets 5000 ms away.
            timerStrip.Enabled = true;
            stripNote.Text     = text;
        }

        private void TimerStrip_Tick(object sender, EventArgs e)
        {
            // Turning the timer off after clearing makes it fire once per note rather than
            // repeatedly.
            stripNote.Text     = "";
            timerStrip.Enabled = false;
        }

        // theme
        private void StripTheme_ButtonClick(object sender, EventArgs e)
        {
            StripTheme.ShowDropDown();
        }

        /// <summary>
        /// An async void method with its whole body in try/catch, so errors from the update lookup
        /// or from saving settings end up in the log instead of escaping.
        /// </summary>
        private async void CheckForUpdateAsync()
        {
            try
            {
                _Log.Info("start CheckForUpdateAsync");
                var updateInfo        = new Common.ZUpdateInfo(Properties.Settings.Default.UpdateVersion, Properties.Settings.Default.UpdateUrl);
                // Looks online only when the last check is more than 24 hours old: checked
                // yesterday at 09:00 and now 10:00 gives 25 h and a new lookup, while 08:00 gives
                // 23 h and reuses the stored version and link.
                if ( (DateTime.Now - Properties.Settings.Default.LastVersionCheck).TotalHours > 24 )
                {
                    //___________________ Checkl asynch
                    _Log.Debug("update check needed ");
                    Common.ZUpdate updater = new Common.ZUpdate();
                    updateInfo        = await updater.LookForUpdateAsync();
                    if ( updateInfo.NewVersionAvailable )
                    {
                        Properties.Settings.Default.UpdateVersion = updateInfo.AvailableVersion.ToString();
                        Properties.Settings.Default.UpdateUrl     = updateInfo.AvailableDownloadLink;
                    }
                    // The check time is saved even when nothing new was found, so the next lookup
                    // waits another day.
                    Properties.Settings.Default.LastVersionCheck  = DateTime.Now;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    _Log.Debug("No update check needed < 24H");
                }
                // This applies to both the stored and the freshly fetched information, so a known
                // update is shown on every start until the stored values change.
                if ( updateInfo.NewVersionAvailable)
                {
                    _Log.Debug("Update detected");
                    stripVersion.Text      = String.Format("V{0} available", updateInfo.AvailableVersion);
                    stripVersion.LinkColor = Color.Red;
                    stripVersion.IsLink    = true;
                    stripVersion.Click    += (s, ea) =>
                    {
                        Process.Start(updateInfo.AvailableDownloadLink);
                    };
                }
            }
            catch (Exception ex)
            {
                _Log.Error("Update check error!", ex);
            }
        }

        /// <summary>
        /// Starting the check from Shown lets the window appear first; the call is not awaited.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            CheckForUpdateAsync();
        }

        //_______________ MENU
        private void MiWarp_Click(object sender, EventArgs e)
        {
           _LogViewer.EnableWarpText = !_LogViewer.EnableWarpText;
        }

        private void MenuHighlite_Click(object sender, EventArgs e)
        {
            // The dialog edits the current highlight text through ref, and highlighting runs only
            // when it returns true.
            var text = _LogViewer.HigliteText;
            if (Dialogs.HighliteForm.Open(ref text))
            {
                using (new Helper.WaitCursor())
                {
                    // Pending messages, such as repainting the area the dialog covered, are
                    // handled before the highlight work holds the UI thread.
                    Application.DoEvents();
                    _LogViewer.Higlight(text);
                }
            }
        }

        private void MenuFind_Click(object sender, EventArgs e)
        {
            var text       = _LogViewer.FindText;
            // The last search text and flags are the defaults, while the direction starts forward
            // each time; the dialog can change all three.
            var option     = _LogViewer.FindFlags;
            var forward    = true;
            if ( Dialogs.FindTextForm.Open( ref text, ref option, ref forward) )
            {
                using (new Helper.WaitCursor())
                    if ( !_LogViewer.Find(text, option, forward) )
                    {
                        // A miss gives a short-lived status note and a beep; the next, previous
                        // and highlight-navigation handlers follow the same pattern.
                        SetNoteText("Text not found");
                        SystemSounds.Beep.Play();
                    }
            }
        }

        private void MenuNext_Click(object sender, EventArgs e)
        {
            using (new Helper.WaitCursor())
                if (!_LogViewer.FindNext())
                {
                    SetNoteText("Next text not found");
                    SystemSounds.Beep.Play();
                }
        }

        private void MenuPrevious_Click(object sender, EventArgs e)
        {
            using (new Helper.WaitCursor())
                if (!_LogViewer.FindPrevious())
                {
                    SetNoteText("Previous text not found");
                    SystemSounds.Beep.Play();
                }
        }

        private void MenuHighlitePrevious_Click(object sender, EventArgs e)
        {
            using (new Helper.WaitCursor())
                if (!_LogViewer.HighlightGotoPrevious())
                {
                    SetNoteText("No more previous highlight found");
                    SystemSounds.Beep.Play();
                }
        }

        private void MenuHighliteNext_Click(object sender, EventArgs e)
        {
            using (new Helper.WaitCursor())
                if (!_LogViewer.HighlightGotoNext())
                {
                    SetNoteText("No more next highlight found");
                    SystemSounds.Beep.Play();
                }
        }

        private void MiVirtualClear_Click(object sender, EventArgs e)
        {
            _LogViewer.VirtualClear();
        }

        private void MiAutoscroll_Click(object sender, EventArgs e)
        {
            _LogViewer.GoToEnd();
        }

        private void MiTruncateClick(object sender, EventArgs e)
        {
            // Guards against having no file, or one deleted since it was loaded, before any
            // confirmation is asked.
            if ( _LogViewer.FileInfo == null || !_LogViewer.FileInfo.Exists)
            {
                MessageBox.Show("No Logfile found to truncate", "Error", MessageBoxButtons.OK);
                return;
            }
            try
            {
                if ( MessageBox.Show( "Truncate logfile\n " + _LogViewer.FileInfo?.FullName, "Truncate logfile?", MessageBoxButtons.OKCancel) == DialogResult.OK )
                {
                    // Monitoring is turned off before WriteAllText replaces the whole file with a
                    // single marker line; the file is then reopened with the same size limit.
                    _LogViewer.Monitor  = false;
                    File.WriteAllText(_LogViewer.FileInfo?.FullName, "Truncated by ZLogMonitor\n");
                    _LogViewer.OpenLogfile(_LogViewer.FileInfo?.FullName, _LogViewer.MaxLoadSize);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the write or the reload is shown to the user instead of being
                // rethrown.
                MessageBox.Show("Truncate logfile fail\n " + ex.Message, "Truncate logfile fail", MessageBoxButtons.OK);
            }
        }

        private void MiConfiguration_Click(object sender, EventArgs e)
        {
            if (Dialogs.ConfigForm.OpenMe())
            {
                using (new Helper.WaitCursor())
                {
                    _LogViewer.EnableWarpText = Properties.Settings.Default.LineWarpOnLoad;
                    // After the settings dialog, the wrap setting is reapplied and the file is
                    // reloaded with the default limit, not with the limit chosen earlier.
                    _LogViewer.OpenLogfile(_LogViewer.FileInfo?.FullName, ZLogMaxsize.Default);
                }
            }
        }

        private void MenuOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // Starts the dialog in the folder of the open file when there is one.
                if ( _LogViewer.FileInfo != null )
                    dlg.InitialDirectory  = _LogViewer.FileInfo.DirectoryName;
                dlg.Filter               = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                // FilterIndex counts from 1, so 2 preselects "All files".
                dlg.FilterIndex          = 2;
                dlg.RestoreDirectory     = true;
                if ( dlg.ShowDialog() == DialogResult.OK && !String.IsNullOrEmpty(dlg.FileName) )
                {
                    using (new Helper.WaitCursor() )
                    {
                        // CloseFile runs first, so the old file's bounds and preferences are saved
                        // before Open replaces _PrefFile.
                        CloseFile();
                        Open(dlg.FileName, false);
                    }
                }
            }
        }

        private void MiReload_Click(object sender, EventArgs e)
        {
            // Reloads the same file with the same size limit, picking up whatever was written
            // since the last load.
            using (new Helper.WaitCursor())
                _LogViewer.OpenLogfile(_LogViewer.FileInfo?.FullName, _LogViewer.MaxLoadSize);
        }

        private void MiExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MiClose_Click(object sender, EventArgs e)
        {
            CloseFile();
        }

        private void MiCopyText_Click(object sender, EventArgs e)
        {
            _LogViewer.CopyToClip();
        }

        private void StripFilename_Click(object sender, EventArgs e)
        {
            // Acts only while a file is shown; the start page state is ignored.
            if ( _LogViewer.Visible )
            if ( _LogViewer.FileInfo?.FullName != null )
            {
                // The "/select," switch makes Explorer open the containing folder with the file
                // selected; the quotes keep paths with spaces intact.
                string argument           = "/select, \"" + _LogViewer.FileInfo.FullName + "\"";
                Process.Start("explorer.exe", argument);
            }
        }
    }
}
