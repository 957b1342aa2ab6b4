/*
 * Checks what the main window relies on at start: per-file preferences that outlive a
 * ZLogPreferences instance, theme lookup by name with a fallback, window position text that
 * round-trips, and a file drop that raises an event. Tests that touch forms or the preferences
 * file run their bodies through Ui.Run on the shared STA thread, while the theme test needs no UI.
 * Ui.cs turns off test parallelization, so deleting the preferences file cannot overlap another
 * test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZLogMonitor.Common;
using ZLogMonitor.Pref;
using ZLogMonitor.Visual;

namespace ZLogMonitor.Tests
{
    /// <summary>
    /// What the main window needs at its start: preferences, themes, window place and drop.
    /// </summary>
    public class PreferencesTests
    {
        /// <summary>
        /// The first test deletes this file so that it starts with no stored history.
        /// </summary>
        private static string PrefFile => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZLogMonitor", "ZLogPreferences.xml");

        [Fact]
        public void Preferences_AreKeptAcrossInstancesAndRemoveIsKept()
        {
            Ui.Run(() =>
            {
                File.Delete(PrefFile);
                // No preferences file yet: an empty history and a new UTF-8 entry.
                ZLogPreferences prefs = new ZLogPreferences();
                Assert.Empty(prefs.Preferences.History);
                string file = Ui.TempLog("x\n");
                ZLogPrefFile pref = prefs.GetOrCreate(file);
                Assert.Equal(Encoding.UTF8.CodePage, pref.CodePage);
                pref.CodePage = Encoding.ASCII.CodePage;
                pref.WindowSize = new Size(640, 480);
                prefs.Add(pref);
                // A second Add of the same entry must not add a second history item, because the
                // reload below expects exactly one.
                prefs.Add(pref);
                prefs.Save();

                // A fresh instance only sees what Save wrote, so these asserts show that the
                // values reached the file and did not just stay in memory.
                ZLogPreferences again = new ZLogPreferences();
                ZLogPrefFile stored = again.GetOrCreate(file);
                Assert.Single(again.Preferences.History);
                Assert.Equal(Encoding.ASCII.CodePage, stored.CodePage);
                Assert.Equal(new Size(640, 480), stored.WindowSize);

                // No Save follows, so Remove must persist by itself for a third instance to find
                // the history empty.
                again.Remove(file);
                Assert.Empty(new ZLogPreferences().Preferences.History);
            });
        }

        [Fact]
        public void Theme_FoundByNameElseDefault()
        {
            ZThemeList themes = new ZThemeList();
            Assert.Equal("Dark", themes.FindOrDefault("Dark").Name);
            // Assert.Same checks reference identity, so an empty name and an unknown name both
            // return the one Default object.
            Assert.Same(ZThemeList.Default, themes.FindOrDefault(""));
            Assert.Same(ZThemeList.Default, themes.FindOrDefault("no such theme"));
            Assert.Equal(2, themes.GetThemes().Select(t => t.Name).Distinct().Count());
        }

        [Fact]
        public void WindowPlace_RoundTripsAndAnEmptyTextLeavesTheWindow()
        {
            Ui.Run(() =>
            {
                using (Form form = new Form() { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(10, 20, 500, 400) })
                using (Form other = new Form() { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(0, 0, 300, 300) })
                {
                    form.Show();
                    other.Show();
                    string pos = CommonUtil.WindowPosToString(form);
                    // Neither an empty text nor one with a non-numeric part may move the form, so
                    // its bounds stay at 0,0,300,300.
                    CommonUtil.WindowPosFromString("", false, other);
                    CommonUtil.WindowPosFromString("1;2;x", false, other);
                    Assert.Equal(new Rectangle(0, 0, 300, 300), other.Bounds);
                    // The text from WindowPosToString carries the full bounds, so applying it to
                    // the other form gives 10,20,500,400.
                    CommonUtil.WindowPosFromString(pos, false, other);
                    Assert.Equal(new Rectangle(10, 20, 500, 400), other.Bounds);
                }
            });
        }

        [Fact]
        public void Drop_OnTheAttachedControlRaisesOnFileDrop()
        {
            Ui.Run(() =>
            {
                using (DropTarget control = new DropTarget())
                {
                    DragDropHelper helper = new DragDropHelper();
                    string[] dropped = null;
                    // The handler reads DropedFiles from the sender, so the list must be set
                    // before the event fires.
                    helper.OnFileDrop += (s, e) => dropped = ((DragDropHelper)s).DropedFiles;
                    helper.Attach(control);
                    Assert.True(control.AllowDrop);
                    control.Drop(new[] { "a.log", "b.log" });
                    Assert.Equal(new[] { "a.log", "b.log" }, dropped);
                }
            });
        }

        private class DropTarget : Control
        {
            public void Drop(string[] files)
            {
                // Calling the protected OnDragDrop raises the DragDrop event with FileDrop data,
                // which simulates a drop without mouse input.
                OnDragDrop(new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            }
        }
    }
}
