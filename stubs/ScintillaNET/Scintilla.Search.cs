// Part of a stand-in for the ScintillaNET editor control, written for ZLogMonitor.
// Searching in the target range, and copying the selection as RTF and text.
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ScintillaNET
{
    public partial class Scintilla
    {
        private Regex _SearchRegex;     // the last search's, reused while text and flags stay

        public int TargetStart { get; set; }

        public int TargetEnd { get; set; }

        public SearchFlags SearchFlags { get; set; }

        /// <summary>
        /// Searches between TargetStart and TargetEnd, backwards (for the last match) when TargetEnd
        /// is lower. A hit becomes the target and its start is returned; else -1.
        /// </summary>
        public int SearchInTarget(string text)
        {
            if (string.IsNullOrEmpty(text))
                return -1;
            var options = RegexOptions.Multiline | RegexOptions.CultureInvariant;
            if ((SearchFlags & SearchFlags.MatchCase) == 0)
                options |= RegexOptions.IgnoreCase;
            string pattern = (SearchFlags & SearchFlags.Regex) != 0 ? text : Regex.Escape(text);
            if (_SearchRegex == null || _SearchRegex.Options != options || _SearchRegex.ToString() != pattern)
            {
                try
                {
                    _SearchRegex = new Regex(pattern, options);
                }
                catch (ArgumentException)
                {
                    return -1;      // not a valid expression: nothing found
                }
            }
            int from = Clamp(TargetStart, 0, _Text.Length), to = Clamp(TargetEnd, 0, _Text.Length);
            int lo = Math.Min(from, to), hi = Math.Max(from, to), found = -1, length = 0;
            // Each match start in turn (a later one may fit where an earlier one ran past hi).
            for (int pos = lo; pos <= hi; )
            {
                Match match = _SearchRegex.Match(_Text, pos);
                if (!match.Success || match.Index > hi)
                    break;
                if (match.Index + match.Length <= hi && IsWordMatch(match.Index, match.Length))
                {
                    found = match.Index;
                    length = match.Length;
                    if (to >= from)
                        break;      // forwards: the first hit; backwards: the last one
                }
                pos = match.Index + 1;
            }
            if (found >= 0)
            {
                TargetStart = found;
                TargetEnd = found + length;
            }
            return found;
        }

        private bool IsWordMatch(int start, int length)
        {
            bool before = start > 0 && IsWordChar(_Text[start - 1]);
            bool after = start + length < _Text.Length && IsWordChar(_Text[start + length]);
            if ((SearchFlags & SearchFlags.WholeWord) != 0)
                return !before && !after;
            return (SearchFlags & SearchFlags.WordStart) == 0 || !before;
        }

        private static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_';

        //___ copy

        /// <summary>Puts the selection on the clipboard as RTF and as plain text.</summary>
        public void Copy(CopyFormat format)
        {
            int start = Math.Min(_Caret, _Anchor), end = Math.Max(_Caret, _Anchor);
            if (end <= start)
                return;
            string text = _Text.Substring(start, end - start);
            Style style = Styles[Style.Default];
            var rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0\fmodern ");
            AppendRtf(rtf, style.Font ?? "");
            rtf.Append(@";}}\f0\fs").Append(Math.Max(2, style.Size) * 2).Append(' ');
            AppendRtf(rtf, text);
            var data = new DataObject();
            data.SetData(DataFormats.Rtf, rtf.Append('}').ToString());
            data.SetData(DataFormats.UnicodeText, text);
            Clipboard.SetDataObject(data, true);
        }

        private static void AppendRtf(StringBuilder rtf, string text)
        {
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\\' || c == '{' || c == '}')
                    rtf.Append('\\').Append(c);
                else if (c == '\n' || (c == '\r' && (i + 1 == text.Length || text[i + 1] != '\n')))
                    rtf.Append("\\par\r\n");
                else if (c == '\t')
                    rtf.Append(@"\tab ");
                else if (c > 127)
                    rtf.Append(@"\u").Append((short)c).Append('?');
                else if (c != '\r')
                    rtf.Append(c);
            }
        }
    }
}
