/*
 * Finds error and warning lines in editor text in the background, then marks them in a Scintilla
 * editor. StartHighlightAsync builds one regex from the two settings patterns, cancels any earlier
 * scan and runs HighlightErrorAndWarn on the thread pool. The caller passes the returned matches
 * to HighlightLines, which fills indicators over each matched line. Scans are incremental: a
 * shared offset records how far the last complete scan got, so later calls only search appended
 * text. Reset, or text shorter than that offset, starts the next scan over at zero.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using log4net;
using ScintillaNET;
using ZLogMonitor.Properties;

namespace ZLogMonitor.Gui.Helper
{
    public class ZHighlighter : IDisposable
    {
        /// <summary>
        /// Kind of match; it decides which indicator number HighlightLines uses.
        /// </summary>
        public enum LineType
        {
            Error,
            Warn
        }

        /// <summary>
        /// One regex hit: Start is its absolute character index in the scanned text and Length is
        /// its length; HighlightLines widens it to the whole line that holds Start.
        /// </summary>
        public struct IndicatorMatches
        {
            public LineType LType;
            public int Start;
            public int Length;
        }

        private static readonly ILog _Log =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Text length covered by the last finished scan, and the start index of the next one; e.g.
        /// after a 500-char scan, a call with 800 chars only searches from index 500.
        /// </summary>
        private int _lastPosHighlighting = 0;
        /// <summary>
        /// Source of the newest scan: replaced on each start, cancelled by Reset, and set to null
        /// by Dispose, which makes a running scan stop.
        /// </summary>
        private CancellationTokenSource _LineHighlightCancelSource;
        /// <summary>
        /// Serializes scans so two tasks never read and update the offset at the same time.
        /// </summary>
        private readonly object _lockBackgroundTask = new object();

        public ZHighlighter()
        {
        }

        /// <summary>
        /// Example: error pattern ERROR and warn pattern WARN give
        /// (?&lt;error&gt;(ERROR))|(?&lt;warn&gt;(WARN)), matched case-insensitively with ^ and $
        /// at line boundaries. A new regex is built on each start, so changed settings apply to the
        /// next scan.
        /// </summary>
        private Regex BuildRegex()
        {
            string regExStr = "";

            if (!string.IsNullOrEmpty(Settings.Default.ErrorRegex))
            {
                // Named groups tell the two patterns apart.
                regExStr = $"(?<error>({Settings.Default.ErrorRegex}))";
            }

            if (!string.IsNullOrEmpty(Settings.Default.WarnRegex))
            {
                if (!string.IsNullOrEmpty(regExStr))
                    regExStr += "|";
                regExStr += $"(?<warn>({Settings.Default.WarnRegex}))";
            }

            // With both settings empty nothing is marked: this pattern never matches.
            if (string.IsNullOrEmpty(regExStr))
                regExStr = "(?!)";

            return new Regex(regExStr, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
        }

        [SuppressMessage("Style", "IDE0018:Inlinevariablendeklaration", Justification = "<Pending>")]
        private List<IndicatorMatches> HighlightErrorAndWarn(string text, Regex regexLineHighlight, CancellationToken token)
        {
            _Log.Debug("Start background syntax highlighting");

            lock (_lockBackgroundTask)
            {
                // Text shorter than the offset has been replaced or cut, so the scan starts again
                // from the beginning.
                if (text.Length < _lastPosHighlighting)
                {
                    _lastPosHighlighting = 0;
                }

                List<IndicatorMatches> matches = new List<IndicatorMatches>();
                // Match indexes stay relative to the whole string, not to the start offset.
                foreach (Match match in regexLineHighlight.Matches(text, _lastPosHighlighting))
                {
                    // Checked on each match, so a cancelled scan returns an empty list instead of
                    // partial results.
                    if (_LineHighlightCancelSource == null || token.IsCancellationRequested)
                    {
                        _Log.Error("Background scan canceled!");
                        matches.Clear();
                        return matches;
                    }

                    IndicatorMatches indMatches;
                    // A match without the warn group counts as an error. When only the error
                    // pattern is set, the warn group never captures, so every match is an error.
                    if (string.IsNullOrEmpty(match.Groups["warn"]?.Value))
                    {
                        indMatches.LType = LineType.Error;
                    }
                    else
                    {
                        indMatches.LType = LineType.Warn;
                    }

                    indMatches.Start = match.Index;
                    indMatches.Length = match.Length;
                    matches.Add(indMatches);
                }

                // Set only after a full scan; a cancelled scan, also one cancelled after its last
                // match, leaves the offset unchanged so the same range is scanned again.
                if (token.IsCancellationRequested)
                    matches.Clear();
                else
                    _lastPosHighlighting = text.Length;
                return matches;
            }
        }


        [SuppressMessage("Style", "IDE0039:Lokale Funktion verwenden", Justification = "<Pending>")]
        public Task<List<IndicatorMatches>> StartHighlightAsync(string text)
        {
            // The old source is cancelled before it is disposed so that its scan sees the request.
            _LineHighlightCancelSource?.Cancel();
            _LineHighlightCancelSource?.Dispose();
            _LineHighlightCancelSource = new CancellationTokenSource();

            Regex regexLineHighlight = BuildRegex();
            // The scan checks its own token: the field already holds a newer source when a later
            // call cancels this one.
            CancellationToken token = _LineHighlightCancelSource.Token;
            // Because the token also goes to Task.Run, a scan cancelled before it starts ends as a
            // cancelled task rather than an empty list.
            return Task.Run(() => HighlightErrorAndWarn(text, regexLineHighlight, token), token);
        }

        public void HighlightLines(Scintilla sctEditor, List<IndicatorMatches> matches, int errorIndNum,
            int warnIndNum)
        {
            _Log.Info("Scan finish => highlight lines");

            // A null list leaves the editor untouched.
            if (matches == null)
                return;

            foreach (var match in matches)
            {
                switch (match.LType)
                {
                    case LineType.Error:
                        sctEditor.IndicatorCurrent = errorIndNum;
                        break;
                    case LineType.Warn:
                        sctEditor.IndicatorCurrent = warnIndNum;
                        break;
                }

                // The whole line holding the match start is filled, not just the matched text;
                // several matches on one line fill the same range again.
                int line = sctEditor.LineFromPosition(match.Start);
                sctEditor.IndicatorFillRange(sctEditor.Lines[line].Position, sctEditor.Lines[line].Length);
            }
        }

        /// <summary>
        /// Stops the running scan and zeroes the offset so the next scan covers the whole text; the
        /// source itself is disposed by the next start or by Dispose.
        /// </summary>
        public void Reset()
        {
            _LineHighlightCancelSource?.Cancel();
            _lastPosHighlighting = 0;
        }

        #region IDisposable Support

        // IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Setting the field to null also makes a scan that is still running see null and
            // return an empty list.
            if (disposing && _LineHighlightCancelSource != null)
            {
                _LineHighlightCancelSource.Dispose();
                _LineHighlightCancelSource = null;
            }
        }

        #endregion IDisposable Support
    }
}
