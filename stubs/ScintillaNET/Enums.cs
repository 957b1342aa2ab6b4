// Part of a stand-in for the ScintillaNET editor control, written for ZLogMonitor.
// The small enums and the event argument class of the stand-in.
using System;

namespace ScintillaNET
{
    public enum WrapMode { None, Word }

    public enum WrapVisualFlags { None, Margin }

    public enum WrapVisualFlagLocation { Default, StartByText }

    public enum IndicatorStyle { Plain, RoundBox, TextFore }

    public enum MarginType { Symbol, Number, Color }

    public enum CaretStyle { Line, Block }

    public enum Lexer { Null }

    public enum CopyFormat { Rtf }

    [Flags]
    public enum UpdateChange { Content = 1, Selection = 2, VScroll = 4 }

    [Flags]
    public enum SearchFlags
    {
        None = 0,
        WholeWord = 2,
        MatchCase = 4,
        WordStart = 0x00100000,
        Regex = 0x00200000
    }

    public class UpdateUIEventArgs : EventArgs
    {
        public UpdateUIEventArgs(UpdateChange change)
        {
            Change = change;
        }

        /// <summary>What changed: content, caret/anchor, first visible line (may be combined).</summary>
        public UpdateChange Change { get; }
    }
}
