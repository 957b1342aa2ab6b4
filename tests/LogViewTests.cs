/*
 * Checks the log view end to end: each UI test builds an App around a log text, changes the file
 * on disk or calls the view's follow, highlight, find, copy, clear and wrap features, and asserts
 * on the editor's text, caret and selection. The shared log holds "hit" twice, so the highlight
 * and find tests can name both matches by IndexOf and LastIndexOf. The colouring test first runs
 * ZHighlighter on its own, with the stored patterns and with both set empty, and then watches the
 * status strip while a log loads.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScintillaNET;
using Xunit;
using ZLogMonitor.Gui;
using ZLogMonitor.Gui.Helper;
using ZLogMonitor.Properties;

namespace ZLogMonitor.Tests
{
    /// <summary>
    /// What the log view does, on a log opened in the main window.
    /// </summary>
    public class LogViewTests
    {
        /// <summary>
        /// Five lines, 33 characters; "hit" starts at offset 6 ("start\n" is 6 long) and again at
        /// 21, after the 8 characters of "hit one\n" and the 7 of "middle\n".
        /// </summary>
        private const string _Log = "start\nhit one\nmiddle\nhit two\nend\n";

        [Fact]
        public void Follow_AppendTruncateAndDeleteReachTheView()
        {
            Ui.Run(() =>
            {
                using (App app = new App(_Log))
                {
                    File.AppendAllText(app.LogFile, "appended\n");
                    Ui.WaitFor(() => app.Editor.Text == _Log + "appended\n");
                    // A shorter file must replace the view's text rather than be appended to it.
                    File.WriteAllText(app.LogFile, "short\n");
                    Ui.WaitFor(() => app.Editor.Text == "short\n");
                    File.Delete(app.LogFile);
                    // A deleted file leaves an empty view instead of keeping the last content.
                    Ui.WaitFor(() => app.Editor.Text == "");
                }
            });
        }

        [Fact]
        public void Highlite_WalksTheHitsFromTheFirst()
        {
            Ui.Run(() =>
            {
                using (App app = new App(_Log))
                {
                    // Marking runs as a task; the walk below is only checked once it has
                    // completed.
                    Task marking = app.View.Higlight("hit");
                    Ui.WaitFor(() => marking.IsCompleted);
                    int first = _Log.IndexOf("hit"), second = _Log.LastIndexOf("hit");
                    // Before any step the walk stands ahead of the first hit, so there is no
                    // previous one.
                    Assert.False(app.View.HighlightGotoPrevious());
                    Assert.True(app.View.HighlightGotoNext());
                    // The caret lands on the start of the match: 6 for the first hit, 21 for the
                    // second.
                    Assert.Equal(first, app.Editor.CurrentPosition);
                    Assert.True(app.View.HighlightGotoNext());
                    Assert.Equal(second, app.Editor.CurrentPosition);
                    // At the last hit there is no next one, and the caret stays put for the step
                    // back below.
                    Assert.False(app.View.HighlightGotoNext());
                    Assert.True(app.View.HighlightGotoPrevious());
                    Assert.Equal(first, app.Editor.CurrentPosition);
                    // A replaced file is read anew: only its own hits are walked, from the first.
                    File.WriteAllText(app.LogFile, "x\nhit\n");
                    Ui.WaitFor(() => app.Editor.Text == "x\nhit\n");
                    Assert.True(app.View.HighlightGotoNext());
                    // "x\n" is two characters, so the only hit of the new text starts at 2.
                    Assert.Equal(2, app.Editor.CurrentPosition);
                    Assert.False(app.View.HighlightGotoNext());
                }
            });
        }

        [Fact]
        public void Find_SelectsMatchesInBothDirections()
        {
            Ui.Run(() =>
            {
                using (App app = new App(_Log))
                {
                    int first = _Log.IndexOf("hit"), second = _Log.LastIndexOf("hit");
                    // The caret is at the end after loading, so only backwards finds something.
                    Assert.False(app.View.Find("hit", SearchFlags.None, true));
                    Assert.True(app.View.Find("hit", SearchFlags.None, false));
                    // The backward search from the end finds the later hit and anchors the
                    // selection at its start, 21.
                    Assert.Equal(second, app.Editor.AnchorPosition);
                    Assert.True(app.View.FindPrevious());
                    Assert.Equal(first, app.Editor.AnchorPosition);
                    // The caret ends the selection, so it sits three characters on, at 9, covering
                    // "hit".
                    Assert.Equal(first + 3, app.Editor.CurrentPosition);
                    Assert.True(app.View.FindNext());
                    Assert.Equal(second, app.Editor.AnchorPosition);
                    // A text that is not in the log gives false.
                    Assert.False(app.View.Find("missing", SearchFlags.None, false));
                    // Edit > Find offers the last text; OK with a missing one shows the note.
                    Ui.Answer(DialogResult.OK);
                    app.Click("MiFind");
                    Assert.Equal("Text not found", app.Item("stripNote").Text);
                }
            });
        }

        [Fact]
        public void CopyText_PutsTheSelectionOnTheClipboard()
        {
            Ui.Run(() =>
            {
                using (App app = new App(_Log))
                {
                    // Find selects the match, and that selection is what the copy command takes.
                    app.View.Find("middle", SearchFlags.None, false);
                    app.Click("MiCopyText");
                    Assert.Equal("middle", Clipboard.GetText());
                }
            });
        }

        [Fact]
        public void VirtualClear_EmptiesTheViewOnlyAndNewLinesStillArrive()
        {
            Ui.Run(() =>
            {
                using (App app = new App(_Log))
                {
                    app.Click("MiVirtualClear");
                    // Only the view is emptied; the file keeps every line, as the last assertion
                    // checks.
                    Assert.DoesNotContain("start", app.Editor.Text);
                    File.AppendAllText(app.LogFile, "later\n");
                    Ui.WaitFor(() => app.Editor.Text.EndsWith("later\n"));
                    Assert.Equal(_Log + "later\n", File.ReadAllText(app.LogFile));
                }
            });
        }

        [Fact]
        public void Warp_TogglesLineWrapping()
        {
            Ui.Run(() =>
            {
                // 200 lines in which every tenth one (the 10th, 20th, and so on) is 500 'w'
                // characters; only those wrap, so visible and document line numbers drift apart.
                string log = string.Concat(Enumerable.Range(1, 200).Select(i => i % 10 == 0 ? new string('w', 500) + "\n" : i + "\n"));
                using (App app = new App(log))
                {
                    // Wrapping starts off, so the first click turns it on and the second turns it
                    // off again.
                    app.View.EnableWarpText = false;
                    app.Editor.FirstVisibleLine = 100;
                    app.Click("MiWarp");
                    Assert.Equal(WrapMode.Word, app.Editor.WrapMode);
                    // The top document line stays on top.
                    Assert.Equal(100, app.Editor.DocLineFromVisible(app.Editor.FirstVisibleLine));
                    Assert.True(app.Editor.FirstVisibleLine > 100);
                    app.Click("MiWarp");
                    Assert.Equal(WrapMode.None, app.Editor.WrapMode);
                    // Unwrapped, visible and document lines match again, so the first visible line
                    // is 100 once more.
                    Assert.Equal(100, app.Editor.FirstVisibleLine);
                }
            });
        }

        [Fact]
        public async Task Colouring_MarksErrorAndWarnLinesWithTheDefaultPatterns()
        {
            // By the asserted types, the fourth line gives both an Error and a Warn match, so four
            // matches come from three lines.
            const string text = "ok\nan ERROR here\nwarn: low disk\nException thrown, warn too\nfine\n";
            using (ZHighlighter highlighter = new ZHighlighter())
            {
                List<ZHighlighter.IndicatorMatches> matches = await highlighter.StartHighlightAsync(text);
                Assert.Equal(new[] { ZHighlighter.LineType.Error, ZHighlighter.LineType.Warn, ZHighlighter.LineType.Error, ZHighlighter.LineType.Warn },
                    matches.Select(m => m.LType).ToArray());
                // Start points at the matched word, not at the line start: "ok\n" is 3 characters
                // and "an " another 3, so 6.
                Assert.Equal(text.IndexOf("ERROR"), matches[0].Start);
                // A second scan covers only what was appended since.
                Assert.Empty(await highlighter.StartHighlightAsync(text + "more\n"));
            }
            // Both patterns empty: no line is coloured.
            string error = Settings.Default.ErrorRegex, warn = Settings.Default.WarnRegex;
            // Settings.Default is shared by every test, so the old patterns are put back in the
            // finally block even if an assertion fails.
            Settings.Default.ErrorRegex = Settings.Default.WarnRegex = "";
            try
            {
                using (ZHighlighter highlighter = new ZHighlighter())
                    Assert.Empty(await highlighter.StartHighlightAsync(text));
            }
            finally
            {
                Settings.Default.ErrorRegex = error;
                Settings.Default.WarnRegex = warn;
            }
            Ui.Run(() =>
            {
                using (App app = new App(text))
                {
                    ToolStripItem status = app.Item("stripBackground");
                    // Right after loading, the strip shows the start message; the item hides once
                    // highlighting is done.
                    Assert.Equal("syntax highlighting starting..", status.Text);
                    Ui.WaitFor(() => !status.Visible);
                }
            });
        }
    }
}
