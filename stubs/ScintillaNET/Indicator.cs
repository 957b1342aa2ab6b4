// Part of a stand-in for the ScintillaNET editor control, written for ZLogMonitor.
// Indicators: their look and the character ranges each one covers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ScintillaNET
{
    public class Indicator
    {
        private readonly Control _Owner;
        // Disjoint, non-touching [Start, End) ranges sorted by start (so by end too).
        private readonly List<Span> _Spans = new List<Span>();
        private IndicatorStyle _Style = IndicatorStyle.Plain;
        private bool _Under;
        private Color _ForeColor = Color.Blue;
        private int _Alpha = 30;
        private int _OutlineAlpha = 50;

        internal struct Span
        {
            public int Start, End;
        }

        internal Indicator(Control owner)
        {
            _Owner = owner;
        }

        public IndicatorStyle Style { get => _Style; set { _Style = value; _Owner.Invalidate(); } }

        /// <summary>Drawn behind the text (boxes only).</summary>
        public bool Under { get => _Under; set { _Under = value; _Owner.Invalidate(); } }

        public Color ForeColor { get => _ForeColor; set { _ForeColor = value; _Owner.Invalidate(); } }

        /// <summary>Stored only: there is no hover tracking.</summary>
        public Color HoverForeColor { get; set; } = Color.Blue;

        /// <summary>Fill alpha of a box, 0-255.</summary>
        public int Alpha { get => _Alpha; set { _Alpha = Math.Max(0, Math.Min(255, value)); _Owner.Invalidate(); } }

        /// <summary>Outline alpha of a box, 0-255.</summary>
        public int OutlineAlpha { get => _OutlineAlpha; set { _OutlineAlpha = Math.Max(0, Math.Min(255, value)); _Owner.Invalidate(); } }

        internal bool IsEmpty => _Spans.Count == 0;

        //___ ranges

        // Ranges overlapping or touching the new one are merged into it.
        internal void Fill(int start, int end)
        {
            int i = FirstEndingAtOrAfter(start), j = i;
            for (; j < _Spans.Count && _Spans[j].Start <= end; j++)
            {
                start = Math.Min(start, _Spans[j].Start);
                end = Math.Max(end, _Spans[j].End);
            }
            _Spans.RemoveRange(i, j - i);
            _Spans.Insert(i, new Span { Start = start, End = end });
        }

        // Removes [start, end), keeping the parts of ranges outside of it.
        internal void Clear(int start, int end)
        {
            int i = FirstEndingAtOrAfter(start + 1), j = i;
            while (j < _Spans.Count && _Spans[j].Start < end)
                j++;
            if (i == j)
                return;
            var rest = new List<Span>(2);
            if (_Spans[i].Start < start)
                rest.Add(new Span { Start = _Spans[i].Start, End = start });
            if (_Spans[j - 1].End > end)
                rest.Add(new Span { Start = end, End = _Spans[j - 1].End });
            _Spans.RemoveRange(i, j - i);
            _Spans.InsertRange(i, rest);
        }

        internal void ClearAll() => _Spans.Clear();

        internal IEnumerable<Span> Overlapping(int start, int end)
        {
            for (int i = FirstEndingAtOrAfter(start + 1); i < _Spans.Count && _Spans[i].Start < end; i++)
                yield return _Spans[i];
        }

        // Binary search for the first range whose end is >= pos.
        private int FirstEndingAtOrAfter(int pos)
        {
            int lo = 0, hi = _Spans.Count;
            while (lo < hi)
            {
                int mid = (lo + hi) / 2;
                if (_Spans[mid].End < pos)
                    lo = mid + 1;
                else
                    hi = mid;
            }
            return lo;
        }
    }

    public class IndicatorCollection
    {
        private readonly Indicator[] _Items = new Indicator[32];

        internal IndicatorCollection(Control owner)
        {
            for (int i = 0; i < _Items.Length; i++)
                _Items[i] = new Indicator(owner);
        }

        internal int Count => _Items.Length;

        public Indicator this[int index] => _Items[index];
    }
}
