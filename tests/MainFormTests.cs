/*
 * Drives the main window as a user would: each UI test starts it through App, sometimes with a
 * temporary log, clicks menu items or strip entries by name and asserts on the window title, the
 * status strip, the editor text and the stored settings and preferences. Several tests change
 * Settings.Default and set it back at the end, because the next test reads the same settings. The
 * update check is the exception that builds a MainForm itself, with an UpdateSource whose Url
 * replaces the stored check address.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZLogMonitor.Common;
using ZLogMonitor.Gui;
using ZLogMonitor.Pref;
using ZLogMonitor.Properties;

namespace ZLogMonitor.Tests
{
    /// <summary>
    /// What the main window does, started and driven as a person does through its menus.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Five lines, among them an error, a warning and two lines with "hit".
        /// </summary>
        private const string _Log = "first line\nan error happened\na warning here\nhit one\nlast hit line\n";

        [Fact]
        public void Start_ShowsVersionAndCopyrightAtTheLastWindowPlace()
        {
            Ui.Run(() =>
            {
                // The first four fields give the window's x, y, width and height, as the bounds
                // assertion below shows.
                Settings.Default.FormMainPos = "40;50;700;600;0";
                // With no stored newer version, the version strip shows the program's own version.
                Settings.Default.UpdateVersion = "";
                using (App app = new App())
                {
                    Assert.Equal("V1.0.0.0", app.Item("stripVersion").Text);
                    Assert.Contains("Copyright", app.Item("stripCopyright").Text);
                    Assert.Equal("no file loaded", app.Item("StripFilename").Text);
                    Assert.Equal(new Rectangle(40, 50, 700, 600), app.Form.Bounds);
                    // The move takes place before App is disposed, so the closing window stores
                    // 60;70 as its place.
                    app.Form.Location = new Point(60, 70);
                }
                // Exit keeps the window's place for the next start.
                Assert.StartsWith("60;70;700;600", Settings.Default.FormMainPos);
                // A view closed before it got a theme.
                new ZLogView().Dispose();
            });
        }

        [Fact]
        public void Open_ShowsTheFileWithTitleAndStatus()
        {
            Ui.Run(() =>
            {
                using (App app = new App(_Log))
                {
                    string name = Path.GetFileName(app.LogFile);
                    Assert.Equal("ZLog: " + name, app.Form.Text);
                    // The name is followed by a bracketed part, which this test leaves unchecked.
                    Assert.StartsWith(name + " (", app.Item("StripFilename").Text);
                    Assert.Equal(_Log, app.Editor.Text);
                    Assert.True(app.Item("MiReload").Enabled);
                }
            });
        }

        [Fact]
        public void LargeFile_AsksAndLoadsOnlyTheEnd()
        {
            Ui.Run(() =>
            {
                // Each line is 1024 bytes, so 11 * 1024 lines make 11 MiB before "the end\n".
                string line = new string('x', 1023) + "\n";
                string file = Ui.TempLog(string.Concat(Enumerable.Repeat(line, 11 * 1024)) + "the end\n");
                // The size warning is switched on so that the dialog answered below comes up on
                // the drop.
                Settings.Default.WarnMaxLogsize = true;
                using (App app = new App())
                {
                    // Cancel in the WarnLogSize dialog keeps the default load size.
                    Ui.Answer(DialogResult.Cancel);
                    app.Drop(file);
                    // Exactly the default size in bytes is loaded, taken from the end of the file.
                    Assert.Equal(ZLogMaxsize.Default.Size, Encoding.UTF8.GetByteCount(app.Editor.Text));
                    Assert.EndsWith("the end\n", app.Editor.Text);
                    Assert.EndsWith("loaded last (" + ZLogMaxsize.Default + ")", app.Item("StripFilename").Text);
                }
            });
        }

        [Fact]
        public void CloseFile_KeepsTheFileInThePreferences()
        {
            Ui.Run(() =>
            {
                using (App app = new App(_Log))
                {
                    // The bounds are set before closing so that the history entry records them.
                    app.Form.Bounds = new Rectangle(30, 40, 720, 610);
                    app.Click("MiClose");
                    Assert.False(app.View.Visible);
                    Assert.Equal("no file loaded", app.Item("StripFilename").Text);
                    // A fresh ZLogPreferences reads what closing stored; Single also requires that
                    // there is exactly one entry for the file.
                    ZLogPrefFile pref = new ZLogPreferences().Preferences.History.Single(p => p.Filename == app.LogFile);
                    Assert.Equal(new Point(30, 40), pref.WindowLocation);
                    Assert.Equal(new Size(720, 610), pref.WindowSize);
                    Assert.Equal(Encoding.UTF8.CodePage, pref.CodePage);
                    // LastOpen must have been written during this run.
                    Assert.True(DateTime.Now - pref.LastOpen < TimeSpan.FromMinutes(1));
                }
            });
        }

        [Fact]
        public void Encoding_RereadsTheFileAndIsRememberedForIt()
        {
            Ui.Run(() =>
            {
                // "ö" and "ß" are two bytes each in UTF-8; read as ASCII, each byte becomes '?',
                // which turns "Größe" into "Gr????e".
                using (App app = new App("Größe\n"))
                {
                    var encodings = (ToolStripDropDownButton)app.Item("stripEncoding");
                    encodings.DropDownItems.Cast<ToolStripItem>().Single(i => i.Tag == Encoding.ASCII).PerformClick();
                    Assert.Equal("Gr????e\n", app.Editor.Text);
                    // Closing and dropping the file again shows that ASCII is remembered for this
                    // file and applied on reopening.
                    app.Click("MiClose");
                    app.Drop(app.LogFile);
                    Assert.Equal(Encoding.ASCII.EncodingName, encodings.Text);
                    Assert.Equal("Gr????e\n", app.Editor.Text);
                    // Under Mono the ANSI entry is UTF-8 as well.
                    encodings.DropDownItems.Cast<ToolStripItem>().First(i => i.Tag == Encoding.UTF8).PerformClick();
                    Assert.Equal("Größe\n", app.Editor.Text);
                }
            });
        }

        [Fact]
        public void Theme_RecoloursTheViewAndIsKept()
        {
            Ui.Run(() =>
            {
                using (App app = new App(_Log))
                {
                    var themes = (ToolStripSplitButton)app.Item("StripTheme");
                    // Theme entries are found by their text, so a change to the menu captions
                    // breaks this test.
                    ToolStripItem dark = themes.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Dark theme");
                    dark.PerformClick();
                    Assert.Equal("Dark", Settings.Default.ZTheme);
                    Assert.Equal("Dark theme", themes.Text);
                    // The editor's default style takes its background from the theme of the view.
                    Assert.Equal(app.View.Theme.TextBackColor, app.Editor.Styles[ScintillaNET.Style.Default].BackColor);
                    Assert.NotEqual(Color.White, app.Editor.Styles[ScintillaNET.Style.Default].BackColor);
                    // Switching back to the light theme keeps the stored ZTheme from carrying
                    // "Dark" into later tests.
                    themes.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Light theme").PerformClick();
                }
            });
        }

        [Fact]
        public void Truncate_LeavesTheMarkerLineInFileAndView()
        {
            Ui.Run(() =>
            {
                using (App app = new App(_Log))
                {
                    // The confirmation is answered OK before the click, so the truncation goes
                    // ahead.
                    Ui.Answer(DialogResult.OK);
                    app.Click("MiTruncate");
                    // The file on disk holds only the marker line afterwards, and the view shows
                    // the same text.
                    Assert.Equal("Truncated by ZLogMonitor\n", File.ReadAllText(app.LogFile));
                    Assert.Equal("Truncated by ZLogMonitor\n", app.Editor.Text);
                }
            });
        }

        [Fact]
        public void Reload_RereadsTheFile()
        {
            Ui.Run(() =>
            {
                using (App app = new App("aaaa\n"))
                {
                    // The same length, so only Reload sees the change.
                    File.WriteAllText(app.LogFile, "bbbb\n");
                    app.Click("MiReload");
                    Assert.Equal("bbbb\n", app.Editor.Text);
                }
            });
        }

        [Fact]
        public void Configuration_OkAppliesTheWrapSetting()
        {
            Ui.Run(() =>
            {
                using (App app = new App(_Log))
                {
                    // The setting changes before the dialog opens; OK is what applies it to the
                    // open view.
                    Settings.Default.LineWarpOnLoad = true;
                    Ui.Answer(DialogResult.OK);
                    app.Click("MiConfiguration");
                    Assert.True(app.View.EnableWarpText);
                    // It is switched off and saved so that later starts do not wrap on load.
                    Settings.Default.LineWarpOnLoad = false;
                    Settings.Default.Save();
                }
            });
        }

        [Fact]
        public void Autoscroll_ScrollingAwayTurnsItOffAndTheMenuBringsItBack()
        {
            Ui.Run(() =>
            {
                // 300 short lines, enough that the editor can scroll away from the end.
                string log = string.Concat(Enumerable.Range(1, 300).Select(i => "line " + i + "\n"));
                using (App app = new App(log))
                {
                    ToolStripItem status = app.Item("stripCurrentStatus");
                    Assert.Equal("Auto scroll", status.Text);
                    // Scrolling to the top turns auto scroll off, and the status turns red.
                    app.Editor.FirstVisibleLine = 0;
                    Assert.Equal("Auto scroll disabled", status.Text);
                    Assert.Equal(Color.Red, status.ForeColor);
                    // Lines that arrive now leave the view where it is.
                    File.AppendAllText(app.LogFile, "new line\n");
                    Ui.WaitFor(() => app.Editor.Text.EndsWith("new line\n"));
                    Assert.Equal(0, app.Editor.FirstVisibleLine);
                    // The menu item turns auto scroll back on and moves the view to the end of the
                    // log.
                    app.Click("MiAutoscroll");
                    Assert.Equal("Auto scroll", status.Text);
                    Assert.True(CommonUtil.IsVScrollBarAtEnd(app.Editor.Handle));
                }
            });
        }

        [Fact]
        public void UpdateCheck_ShowsANewerVersionAsLink()
        {
            // Serves a version and a release address, one per line, for the check to read.
            using (UpdateSource source = new UpdateSource("9.9.0.0\nhttps://zlogmonitor.example/releases\n"))
            {
                Ui.Run(() =>
                {
                    // Dated two days back, which this test relies on for a check to happen when
                    // the form starts.
                    Settings.Default.LastVersionCheck = DateTime.Now.AddDays(-2);
                    Settings.Default["UpdateCheckUrl"] = source.Url;
                    // A MainForm is built directly here, so the form reads the check address set
                    // just above.
                    using (MainForm form = new MainForm())
                    {
                        form.Show();
                        var version = (ToolStripStatusLabel)Ui.Field(form, "stripVersion");
                        // The version label becomes a link once a newer version has been found.
                        Ui.WaitFor(() => version.IsLink);
                        Assert.Equal("V9.9.0.0 available", version.Text);
                        // The found version and release address are stored in the settings as
                        // well.
                        Assert.Equal("9.9.0.0", Settings.Default.UpdateVersion);
                        Assert.Equal("https://zlogmonitor.example/releases", Settings.Default.UpdateUrl);
                        form.Close();
                    }
                });
            }
        }
    }
}
