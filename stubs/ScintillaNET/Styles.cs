// Part of a stand-in for the ScintillaNET editor control, written for ZLogMonitor.
// Styles, margins and markers with their collections.
using System;
using System.Drawing;

namespace ScintillaNET
{
    public class Style
    {
        public const int Default = 32;
        public const int LineNumber = 33;

        private readonly Scintilla _Owner;
        private readonly int _Index;
        private string _Font;
        private int _Size;
        private Color _BackColor;
        private Color _ForeColor;

        internal Style(Scintilla owner, int index)
        {
            _Owner = owner;
            _Index = index;
            Reset();
        }

        public string Font { get => _Font; set { _Font = value; _Owner.OnStyleValueChanged(_Index, true); } }

        public int Size { get => _Size; set { _Size = value; _Owner.OnStyleValueChanged(_Index, true); } }

        public Color BackColor { get => _BackColor; set { _BackColor = value; _Owner.OnStyleValueChanged(_Index, false); } }

        public Color ForeColor { get => _ForeColor; set { _ForeColor = value; _Owner.OnStyleValueChanged(_Index, false); } }

        /// <summary>Stored only: the default style's background fills every line anyway.</summary>
        public bool FillLine { get; set; }

        // The default look, without notifying the control.
        internal void Reset()
        {
            _Font = FontFamily.GenericMonospace.Name;
            _Size = 10;
            _BackColor = Color.White;
            _ForeColor = Color.Black;
            FillLine = false;
        }

        internal void CopyFrom(Style other)
        {
            _Font = other._Font;
            _Size = other._Size;
            _BackColor = other._BackColor;
            _ForeColor = other._ForeColor;
            FillLine = other.FillLine;
        }
    }

    public class StyleCollection
    {
        private readonly Style[] _Items = new Style[256];

        internal StyleCollection(Scintilla owner)
        {
            for (int i = 0; i < _Items.Length; i++)
                _Items[i] = new Style(owner, i);
        }

        internal int Count => _Items.Length;

        /// <summary>
        /// An index outside 0 to 255 throws IndexOutOfRangeException in this stub, whereas
        /// ScintillaNET clamps it into range; the stub also hands back the same Style object each
        /// time.
        /// </summary>
        public Style this[int index] => _Items[index];
    }

    public class Margin
    {
        private readonly Scintilla _Owner;
        private int _Width;
        private MarginType _Type = MarginType.Symbol;
        private Color _BackColor = Color.White;

        internal Margin(Scintilla owner)
        {
            _Owner = owner;
        }

        /// <summary>Pixels; 0 hides the margin.</summary>
        public int Width
        {
            get => _Width;
            set
            {
                if (_Width != Math.Max(0, value))
                {
                    _Width = Math.Max(0, value);
                    _Owner.LayoutChanged();
                }
            }
        }

        public MarginType Type { get => _Type; set { _Type = value; _Owner.Invalidate(); } }

        /// <summary>Stored only: margin clicks are not reported.</summary>
        public bool Sensitive { get; set; }

        /// <summary>Stored only: there are no markers to show.</summary>
        public int Mask { get; set; }

        /// <summary>Fill of a Color margin.</summary>
        public Color BackColor { get => _BackColor; set { _BackColor = value; _Owner.Invalidate(); } }
    }

    public class MarginCollection
    {
        private readonly Margin[] _Items = new Margin[5];

        internal MarginCollection(Scintilla owner)
        {
            for (int i = 0; i < _Items.Length; i++)
                _Items[i] = new Margin(owner);
        }

        internal int Count => _Items.Length;

        /// <summary>
        /// As with styles, an index outside 0 to 4 here (or 0 to 31 in the marker collection below)
        /// throws instead of being clamped as ScintillaNET does.
        /// </summary>
        public Margin this[int index] => _Items[index];
    }

    /// <summary>Colours are stored only: the project never adds a marker to a line.</summary>
    public class Marker
    {
        internal Color BackColor { get; private set; } = Color.White;

        internal Color ForeColor { get; private set; } = Color.Black;

        public void SetBackColor(Color color) => BackColor = color;

        public void SetForeColor(Color color) => ForeColor = color;
    }

    public class MarkerCollection
    {
        private readonly Marker[] _Items = new Marker[32];

        internal MarkerCollection()
        {
            for (int i = 0; i < _Items.Length; i++)
                _Items[i] = new Marker();
        }

        public Marker this[int index] => _Items[index];
    }
}
