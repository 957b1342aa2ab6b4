// Part of a stand-in for the ScintillaNET editor control, written for ZLogMonitor.
// Views on the control's lines and its single selection; all values are read from the control.
using System;

namespace ScintillaNET
{
    public class Line
    {
        private readonly Scintilla _Owner;
        private readonly int _Index;

        internal Line(Scintilla owner, int index)
        {
            _Owner = owner;
            _Index = index;
        }

        /// <summary>Offset of the first character.</summary>
        public int Position => _Owner.LineStart(_Index);

        /// <summary>Characters including the line end.</summary>
        public int Length => _Owner.LineStart(_Index + 1) - Position;

        /// <summary>Index of the line's first visual line.</summary>
        public int DisplayIndex => _Owner.DisplayIndexOf(_Index);

        /// <summary>Visual lines the line takes (1 unless wrapped).</summary>
        public int WrapCount => _Owner.DisplayIndexOf(_Index + 1) - DisplayIndex;
    }

    public class LineCollection
    {
        private readonly Scintilla _Owner;

        internal LineCollection(Scintilla owner)
        {
            _Owner = owner;
        }

        /// <summary>Number of lines; an empty text has one.</summary>
        public int Count => _Owner.LineCount;

        /// <summary>The line at the index, clamped to 0..Count-1.</summary>
        public Line this[int index] => new Line(_Owner, Math.Max(0, Math.Min(index, Count - 1)));
    }

    public class Selection
    {
        private readonly Scintilla _Owner;

        internal Selection(Scintilla owner)
        {
            _Owner = owner;
        }

        public int Anchor => _Owner.AnchorPosition;

        public int Caret => _Owner.CurrentPosition;
    }

    public class SelectionCollection
    {
        private readonly Selection _Main;

        internal SelectionCollection(Scintilla owner)
        {
            _Main = new Selection(owner);
        }

        /// <summary>Always 1: there is only the main selection.</summary>
        public int Count => 1;

        public Selection this[int index] => index == 0 ? _Main : throw new ArgumentOutOfRangeException(nameof(index));
    }
}
