namespace ZLogMonitor.Gui
{
    /// <summary>
    /// Caret, selection and scroll position of the log view, kept across an append while
    /// autoscroll is off.
    /// </summary>
    public class ViewState
    {
        public int CaretPos;
        public int ScrolbarPos;
        public int SelStart;
        public int SelEnd;
    }
}
