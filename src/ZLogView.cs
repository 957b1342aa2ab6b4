/*
 * A WinForms control that shows a log file in a read-only Scintilla editor and keeps it current
 * through a ZLogMon monitor. Monitor events are marshalled to the UI thread, where they clear the
 * view or append a delta. Each append marks search-term hits in the new text, then either follows
 * the end or restores the previous caret, selection and scroll state, and finally runs
 * ZHighlighter asynchronously over the whole text to color error and warn lines. The Theme setter
 * builds the styles, margins and indicators and creates the measuring font. It must run before any
 * text is loaded, because resizing the line-number margin needs that font.
 */
using log4net;
using ScintillaNET;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZLogMonitor.Common;
using ZLogMonitor.Gui.Helper;
using ZLogMonitor.Visual;

namespace ZLogMonitor.Gui
{
  #region EventHandler

  /// <summary>
  /// Event payload for all five events; the autoscroll and monitor events leave Text null, so
  /// handlers must read state from the control instead.
  /// </summary>
  public class ZLogEvent : EventArgs
  {
    public string Text;
  }

  public delegate void ZLogEventHandler(object sender, ZLogEvent e);

  #endregion

  public partial class ZLogView : UserControl
  {
    #region Memberdata area..

    #region Events
    /// <summary>
    /// Raised by SetAutoscroll only when the value actually flips.
    /// </summary>
    public event ZLogEventHandler OnAutoscrollChange;
    /// <summary>
    /// Raised by the Monitor setter only on a real start or stop, never when the value is set to
    /// its current state.
    /// </summary>
    public event ZLogEventHandler OnMonitorChange;
    /// <summary>
    /// Raised once per appended delta, with the delta itself as Text.
    /// </summary>
    public event ZLogEventHandler OnTextChange;
    /// <summary>
    /// This and OnBackgroundTaskEnd bracket the asynchronous error/warn coloring in LoadDelta; the
    /// end event fires after the await resumes on the UI thread.
    /// </summary>
    public event ZLogEventHandler OnBackgroundTaskStart;
    public event ZLogEventHandler OnBackgroundTaskEnd;
    #endregion

    #region Private memberdata
    /// <summary>
    /// Used only by GoToEnd to log failures it swallows.
    /// </summary>
    private static ILog _Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    private Scintilla _Sct;
    private string _Logfilename;
    private FileInfo _FileInfo;
    private bool _Autoscroll;
    /// <summary>
    /// Start positions of search hits, in ascending order because DoHighlite scans forward and
    /// later appends only add positions after earlier ones.
    /// </summary>
    private List<int> _HighliteStartPos;
    private String _HighliteText = "";
    private string _FindText;
    private SearchFlags _FindFlags;
    /// <summary>
    /// -1 means no hit is current, so the next HighlightGotoNext lands on index 0.
    /// </summary>
    private int _LastHighliteIndex = -1;
    private ZLogMon _LogMonitor;
    private IZTheme _Theme;
    /// <summary>
    /// Owned by this control; it is used only to measure the line-number margin and stays null
    /// until SetupCalcFont runs.
    /// </summary>
    private Font _CurrentFont;
    /// <summary>
    /// Reset to 0 on Initialize and refreshed from the file on each loaded delta.
    /// </summary>
    private int _LogFileSize;
    private ZLogMaxsize _MaxLoadSize;
    /// <summary>
    /// Separate indicator slots let search hits, error lines and warn lines be filled and cleared
    /// independently.
    /// </summary>
    private static readonly int _HIGHLIGHT_INDICATOR = 6;
    private static readonly int _ERROR_INDICATOR = 5;
    private static readonly int _WARN_INDICATOR = 4;
    
    /// <summary>
    /// Margin slots configured by the Theme setter, in order numbers, spacer, separator; margin 0
    /// is left as Scintilla sets it.
    /// </summary>
    private static readonly int _MARGIN_LINENUMBERS = 1;
    private static readonly int _MARGIN_SPACE = 2;
    private static readonly int _MARGIN_SEPERATOR = 3;

    private static readonly int _MARKER_HIGHLIGHT = 5;

    private ZHighlighter _Highliter;
    #endregion

    #endregion

    /// <summary>
    /// The designer code runs first so PnlTextView exists before the editor is added to it.
    /// </summary>
    public ZLogView()
    {
      InitializeComponent();

      InitializeMe();
    }

    private void InitializeMe()
    {
      _Highliter = new ZHighlighter();

      _Sct = new Scintilla();

      this.PnlTextView.Controls.Add(_Sct);
      // Assigning the field bypasses the Theme setter, so no styles are applied and _CurrentFont
      // remains null until a host sets Theme.
      _Theme = ZThemeList.Default;

      _LogMonitor = new ZLogMon();
      // The monitor may raise this off the UI thread; Monitor_OnChange marshals it back.
      _LogMonitor.OnChange += new ZLogMonitorHandler(this.Monitor_OnChange);

      _Sct.Dock = DockStyle.Fill;

      _Sct.UpdateUI += new System.EventHandler<ScintillaNET.UpdateUIEventArgs>(this._SctUpdateUI);

      _Sct.WrapMode = WrapMode.None;
      // Read-only for the user; every text change here is wrapped in a Writeable block.
      _Sct.ReadOnly = true;
      _Sct.Lexer = ScintillaNET.Lexer.Null;

      _Sct.ZoomChanged += new EventHandler<EventArgs>(this.Sct_ZoomChanged);


      _Sct.MouseClick += _Sct_MouseClick;

      // Turns off Scintilla's built-in context menu.
      _Sct.UsePopup(false);

      _HighliteStartPos = new List<int>();

      this.Dock = DockStyle.Fill;
    }

    private void _Sct_MouseClick(object sender, MouseEventArgs e)
    {
      // A middle click jumps to the end and, through GoToEnd, switches autoscroll back on.
      if (e.Button == MouseButtons.Middle)
      {
        GoToEnd();
      }
    }



    /// <summary>
    /// Replaces the measuring font with one matching the displayed size: default style size plus
    /// zoom, for example 10 and zoom 2 give a 12-point font.
    /// </summary>
    private void SetupCalcFont()
    {
      if (_CurrentFont != null)
      {
        _CurrentFont.Dispose();
        _CurrentFont = null;
      }

      float fontSize = _Sct.Styles[Style.Default].Size + _Sct.Zoom;
      _CurrentFont = new Font(_Theme.TextFont.Name, fontSize);
    }

    private void Sct_ZoomChanged(object sender, EventArgs e)
    {
      // Zoom changes the digit width, so the font is rebuilt before the margin is re-measured.
      SetupCalcFont();
      ResizeLineNumberMargin();
    }

    private void Monitor_OnChange(object source, ZLogMonitorEvent e)
    {
      if (_Sct.InvokeRequired)
      {
        // Invoke blocks the monitor's thread until this call, re-entered on the UI thread, has
        // finished.
        _Sct.Invoke(new MethodInvoker(() => { Monitor_OnChange(source, e); }));
        return;
      }

      switch (e.EventType)
      {
        case ZLogMonitorEventType.Initialize:
          {
            // Initialize only empties the view; the next LoadNew or Append supplies text.
            _LogFileSize = 0;
            _Highliter.Reset();
            Clear();
            break;
          }
        case ZLogMonitorEventType.LoadNew:
          {
            // Clearing first makes the delta the whole text, so DoHighlite scans it from position
            // 0 with the search term that is still stored.
            Clear();
            _Highliter.Reset();
            LoadDelta(e.NewText, e.EventType);
            GoToEnd();
            break;
          }
        case ZLogMonitorEventType.Append:
          {
            LoadDelta(e.NewText, e.EventType);
            break;
          }
        // Only the view is emptied; _LogFileSize keeps its last value.
        case ZLogMonitorEventType.Delete:
          {
            Clear();
            break;
          }
        default:
          break;
      }

    }

    private void _SctUpdateUI(object sender, UpdateUIEventArgs e)
    {
      // Any scroll or caret move re-evaluates whether the user is parked at the end.
      if (e.Change.HasFlag(UpdateChange.VScroll) ||
          e.Change.HasFlag(UpdateChange.Selection))
      {
        SetAutoscroll(DetectAutoscroll());
      }
    }

    //********************************************************************
    public IZTheme Theme
    {
      get { return _Theme; }
      set
      {
        _Theme = value;

        //*********************************
        //* some basic setup. this is
        //* theme independent..
        //*********************************
        _Sct.CaretLineBackColor = _Theme.CaretLineColor;
        // A faint tint so the caret line stays visible under the text.
        _Sct.CaretLineBackColorAlpha = 30;
        _Sct.CaretLineVisible = true;

        //*********************************
        //* main text style
        //*********************************
        _Sct.StyleResetDefault();
        // StyleResetDefault, these Default settings and then StyleClearAll copy one base look into
        // every style; the line-number style set later must come after StyleClearAll or it would
        // be overwritten.
        _Sct.Styles[Style.Default].Font = _Theme.TextFont.Name;
        _Sct.Styles[Style.Default].Size = (int)_Theme.TextFont.Size;
        _Sct.Styles[Style.Default].BackColor = _Theme.TextBackColor;
        _Sct.Styles[Style.Default].ForeColor = _Theme.TextForeColor;
        _Sct.Styles[Style.Default].FillLine = true;

        _Sct.SetSelectionBackColor(true, _Theme.SelectionBackColor);
        _Sct.SetSelectionForeColor(true, _Theme.SelectionForeColor);
        _Sct.StyleClearAll();

        //*********************************
        //* CarretLine
        //*********************************
        _Sct.CaretStyle = CaretStyle.Block;
        _Sct.CaretForeColor = _Theme.CaretForeColor;

        //*********************************
        //* Number margin
        //*********************************
        var DisplayNumberMargin = _Sct.Margins[_MARGIN_LINENUMBERS];
        // Only a starting width; ResizeLineNumberMargin at the end of the setter replaces it.
        DisplayNumberMargin.Width = 20;
        DisplayNumberMargin.Type = MarginType.Number;
        DisplayNumberMargin.Sensitive = false;
        // A zero mask keeps markers out of this margin.
        DisplayNumberMargin.Mask = 0;

        _Sct.Styles[Style.LineNumber].BackColor = _Theme.LineNumBackColor;
        _Sct.Styles[Style.LineNumber].ForeColor = _Theme.LineNumForeColor;


        var NumberMarginSpace = _Sct.Margins[_MARGIN_SPACE];
        // An 8-pixel band in the line-number color that separates the numbers from the text.
        NumberMarginSpace.Width = 8;
        NumberMarginSpace.Type = MarginType.Color;
        NumberMarginSpace.BackColor = _Theme.LineNumBackColor;

        NumberMarginSpace.Sensitive = false;
        NumberMarginSpace.Mask = 0;

        //*********************************
        //* marker
        //*********************************
        var MarkerHighLight = _Sct.Markers[_MARKER_HIGHLIGHT];
        MarkerHighLight.SetBackColor(_Theme.LineNumBackColor);
        MarkerHighLight.SetForeColor(_Theme.MarkerForeColor);

        var HighlightIndicator = _Sct.Indicators[_HIGHLIGHT_INDICATOR];
        // Search hits are drawn as a translucent rounded box behind the text, at alpha 50, with a
        // solid outline.
        HighlightIndicator.Style = IndicatorStyle.RoundBox;
        HighlightIndicator.Under = true;
        HighlightIndicator.ForeColor = _Theme.IndicatorBackColor;
        HighlightIndicator.HoverForeColor = _Theme.IndicatorHoverColor;
        HighlightIndicator.OutlineAlpha = 255;
        HighlightIndicator.Alpha = 50;

        var ErrorIndicator = _Sct.Indicators[_ERROR_INDICATOR];
        // TextFore recolors the matched text itself rather than drawing a box.
        ErrorIndicator.Style = IndicatorStyle.TextFore;
        ErrorIndicator.ForeColor = _Theme.ErrorLine;
        ErrorIndicator.Under = false;
        ErrorIndicator.Alpha = 255;


        var WarnIndicator = _Sct.Indicators[_WARN_INDICATOR];
        WarnIndicator.Style = IndicatorStyle.TextFore;
        WarnIndicator.ForeColor = _Theme.WarnLine;
        WarnIndicator.Under = false;
        WarnIndicator.Alpha = 255;


        //*********************************
        //* Number margin
        //*********************************
        var DisplayNumberMarginSeperator = _Sct.Margins[_MARGIN_SEPERATOR];
        // A 2-pixel colored strip between the margins and the text.
        DisplayNumberMarginSeperator.Width = 2;
        DisplayNumberMarginSeperator.Type = MarginType.Color;
        DisplayNumberMarginSeperator.BackColor = _Theme.MarginSeperatorColor;

        //*********************************
        //* Anzeigefont calculated
        //*********************************
        SetupCalcFont();
        ResizeLineNumberMargin();
      }
    }

    //********************************************************************
    public void GoToEnd()
    {
      try
      {
        int LineCount = _Sct.Lines.Count;
        if (LineCount > 0)
        {
          // With wrapping on, the end of the text is targeted; without it, the start of the last
          // line, which keeps the view from scrolling sideways.
          if (EnableWarpText)
          {
            _Sct.GotoPosition(_Sct.TextLength);
          }
          else
          {
            _Sct.GotoPosition(_Sct.Lines[LineCount - 1].Position);
          }

        }

        // Lets pending layout and painting finish before the scrollbar is forced to the bottom.
        Application.DoEvents();
        CommonUtil.WmVScrollToEnd(_Sct.Handle);

        SetAutoscroll(true);
      }
      catch (Exception ex)
      {
        // Failures are logged and not rethrown, so callers in event handlers keep running.
        _Log.Error("Error in GoToEnd", ex);
      }
    }

    /// <summary>
    /// A 1x1 bitmap supplies a Graphics to measure with, independent of the control's own drawing.
    /// </summary>
    private SizeF GetTextSize(string text)
    {
      using (Image image = new Bitmap(1, 1))
      {
        using (Graphics g = Graphics.FromImage(image))
        {
          return g.MeasureString(text, _CurrentFont);
        }
      }
    }

    protected void ResizeLineNumberMargin()
    {
      // For 1234 lines "1234 " is measured; the trailing space pads the margin, and the width is
      // truncated to whole pixels.
      string Zeilen = _Sct.Lines.Count.ToString() + " ";
      _Sct.Margins[_MARGIN_LINENUMBERS].Width = (int)GetTextSize(Zeilen).Width;
    }

    public void OpenLogfile(string logfile, ZLogMaxsize maxLoadSize)
    {
      // Both fields are stored first because the Monitor setter and LoadDelta read them.
      _MaxLoadSize = maxLoadSize;
      _Logfilename = logfile;


      using (new WaitCursor())
      {
        _Highliter.Reset();
        // Stopping first makes the later Monitor = true a real transition, so the monitor restarts
        // on the new file; a null name returns here, before Clear, with monitoring off.
        Monitor = false;
        if (logfile == null)
        {
          return;
        }

        Clear();
        Monitor = true;

        GoToEnd();
      }
    }

    #region Viewstate

    public ViewState GetViewState()
    {
      ViewState state = new ViewState();

      // Anchor and caret are both kept so the selection direction survives the restore; SelStart
      // -1 marks no selection.
      state.CaretPos = _Sct.CurrentPosition;

      state.ScrolbarPos = CommonUtil.GetScrollBarPos(_Sct.Handle);

      if (_Sct.Selections.Count > 0)
      {
        state.SelStart = _Sct.Selections[0].Anchor;
        state.SelEnd = _Sct.Selections[0].Caret;
      }
      else
        state.SelStart = -1;

      return state;
    }

    public void RestoreViewState(ViewState state)
    {
      // Pending UI messages are processed before the positions are set.
      Application.DoEvents();
      if (state.SelStart > -1)
      {
        // Scintilla takes caret then anchor, so SelEnd goes first.
        _Sct.SetSelection(state.SelEnd, state.SelStart);
      }

      _Sct.CurrentPosition = state.CaretPos;
      CommonUtil.SetScrollBarPos(_Sct.Handle, state.ScrolbarPos);
    }

    #endregion



    #region Find / Highlite

    public bool HighlightGotoNext()
    {
      // With three hits, calls move the index from -1 to 0, 1 and 2, then return false without
      // moving.
      if (_LastHighliteIndex >= _HighliteStartPos.Count - 1)
        return false;

      _LastHighliteIndex++;
      _Sct.GotoPosition(_HighliteStartPos[_LastHighliteIndex]);

      return true;
    }

    public bool HighlightGotoPrevious()
    {
      // Returns false at index 0 and also while no hit is current.
      if (_LastHighliteIndex <= 0)
        return false;

      _LastHighliteIndex--;
      _Sct.GotoPosition(_HighliteStartPos[_LastHighliteIndex]);

      return true;
    }

    public bool Find(string text, SearchFlags flags, bool forward)
    {
      // Stored so FindNext and FindPrevious can repeat the search with the same term and flags.
      _FindText = text;
      _FindFlags = flags;
      if (forward)
        return FindNext();
      else
        return FindPrevious();
    }

    public bool FindNext()
    {
      _Sct.SearchFlags = _FindFlags;

      // Search from the caret to the end of the document
      _Sct.TargetStart = Math.Max(_Sct.CurrentPosition, _Sct.AnchorPosition);
      _Sct.TargetEnd = _Sct.TextLength;

      // Search
      if (_Sct.SearchInTarget(_FindText) >= 0)
      {
        // Select the match and scroll it into view
        _Sct.SetSel(_Sct.TargetStart, _Sct.TargetEnd);
        return true;
      }

      return false;
    }

    public bool FindPrevious()
    {
      _Sct.SearchFlags = _FindFlags;

      // Search from the caret to the beginning of the document
      _Sct.TargetStart = Math.Min(_Sct.CurrentPosition, _Sct.AnchorPosition);
      _Sct.TargetEnd = 0;

      // Search
      if (_Sct.SearchInTarget(_FindText) >= 0)
      {
        // Select the match and scroll it into view
        _Sct.SetSel(_Sct.TargetStart, _Sct.TargetEnd);
        return true;
      }

      return false;
    }

    public SearchFlags FindFlags
    {
      get { return _FindFlags; }
    }

    public string FindText
    {
      get { return _FindText; }
    }



    //********************************
    /// <summary>
    /// start highliting to given pos
    /// </summary>
    /// <param name="pStartPos"></param>
    private void DoHighlite(int pStartPos)
    {
      // An empty term marks nothing and adds no positions.
      if (string.IsNullOrEmpty(_HighliteText))
        return;

      _Sct.IndicatorCurrent = _HIGHLIGHT_INDICATOR;

      // The target is saved because FindNext and FindPrevious also use it.
      int OldTargetStart = _Sct.TargetStart;
      int OldTargetEnd = _Sct.TargetEnd;

      try
      {
        // Tell Scintilla to draw the indicator
        _Sct.TargetStart = pStartPos;
        _Sct.TargetEnd = _Sct.TextLength;
        // Hits are found as plain literal matches, whatever flags Find was given.
        _Sct.SearchFlags = SearchFlags.None;

        while (_Sct.SearchInTarget(_HighliteText) != -1)
        {
          _HighliteStartPos.Add(_Sct.TargetStart);
          _Sct.IndicatorFillRange(_Sct.TargetStart, _Sct.TargetEnd - _Sct.TargetStart);

          // Search the remainder of the document    
          _Sct.TargetStart = _Sct.TargetEnd;
          _Sct.TargetEnd = _Sct.TextLength;
        }



      }
      finally
      {
        // Restore changed properties 
        _Sct.TargetStart = OldTargetStart;
        _Sct.TargetEnd = OldTargetEnd;
      }
    }

    public string HigliteText
    {
      get { return _HighliteText; }
    }

    /// <summary>
    /// The task only hops onto a worker, then the state and all control work are marshalled
    /// back with Invoke, so _HighliteStartPos is touched from the UI thread only.
    /// </summary>
    public Task Higlight(string text)
    {
      return Task.Run(() =>
      {
        _Sct.Invoke(new MethodInvoker(() =>
        {
          _HighliteText = text;
          _HighliteStartPos.Clear();
          // No hit is current yet, so HighlightGotoNext first moves to the first hit.
          _LastHighliteIndex = -1;

          _Sct.MarkerDeleteAll(_MARKER_HIGHLIGHT);
          _Sct.IndicatorCurrent = _HIGHLIGHT_INDICATOR;
          // Removes the old hit boxes from the whole text before the new term is applied.
          _Sct.IndicatorClearRange(0, _Sct.TextLength);

          if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(_Sct.Text))
          {
            return;
          }

          DoHighlite(0);
        }));
      });
    }

    #endregion

    //********************************
    public void Clear()
    {
      // Writeable is needed because the editor is read-only; the search term and the highlighter
      // state are kept.
      using (new Writeable(_Sct))
      {
        _Sct.ClearAll();
      }
      // The hits of the old text are gone with it; text loaded next is searched anew.
      _HighliteStartPos.Clear();
      _LastHighliteIndex = -1;
    }

    //********************************
    public void CopyToClip()
    {
      // RTF keeps the displayed colors in the copied text.
      _Sct.Copy(CopyFormat.Rtf);
    }


    //********************************
    /// <summary>
    /// Only clear viewer area. not log buffer
    /// </summary>
    public void VirtualClear()
    {
      // The monitor keeps running, so later appends arrive after the notice line.
      using (new Writeable(_Sct))
      {
        _Sct.ClearAll();
        _Sct.AppendText("virtual clear: log buffer was cleared only in the viewer.\n");
        GoToEnd();
      }
      // As in Clear: the old hits went with the text, later lines bring their own.
      _HighliteStartPos.Clear();
      _LastHighliteIndex = -1;
    }

    /// <summary>
    /// async void, run on the UI thread from Monitor_OnChange; the text is appended synchronously
    /// before the first await, and only the error/warn coloring is deferred.
    /// </summary>
    private async void LoadDelta(string pDelta, ZLogMonitorEventType pType)
    {
      using (new Writeable(_Sct))
      {
        // The file is read again on each delta to update the size reported through LogfileSize.
        _FileInfo = new FileInfo(_Logfilename);
        _LogFileSize = (int)_FileInfo.Length;


        ViewState viewState = GetViewState();
        // Read before appending, since the UpdateUI handler can recompute autoscroll once new
        // lines move the caret off the last line.
        bool WasAutoscroll = _Autoscroll;

        int LastLength = _Sct.TextLength;

        _Sct.AppendText(pDelta);

        // Only the new text, from the old end onward, is searched, so the earlier hits and
        // positions stay valid.
        DoHighlite(LastLength);

        if (WasAutoscroll)
        {
          GoToEnd();
        }
        else
        {
          RestoreViewState(viewState);
        }

        OnTextChange?.Invoke(this, new ZLogEvent() { Text = pDelta });
        ResizeLineNumberMargin();
      }

      OnBackgroundTaskStart?.Invoke(this, new ZLogEvent() { Text = "syntax highlighting starting.." });

      // The whole text is scanned again, not just the delta; ConfigureAwait(true) returns to the
      // UI thread, where HighlightLines writes to the editor.
      List<ZHighlighter.IndicatorMatches> matches = await _Highliter.StartHighlightAsync(_Sct.Text).ConfigureAwait(true);

      _Highliter.HighlightLines(_Sct, matches, _ERROR_INDICATOR, _WARN_INDICATOR);
      OnBackgroundTaskEnd?.Invoke(this, new ZLogEvent() { Text = "syntax highlighting finish" });
    }

    private bool DetectAutoscroll()
    {
      bool ScrolledToEnd = CommonUtil.IsVScrollBarAtEnd(_Sct.Handle);

      // Both must hold: with 100 lines the caret must be on line index 99 and the scrollbar at its
      // end.
      return (_Sct.CurrentLine + 1) == _Sct.Lines.Count && ScrolledToEnd;
    }

    #region Properties

    public FileInfo FileInfo
    {
      get { return _FileInfo; }
    }

    public bool Monitor
    {
      get { return _LogMonitor.IsMonitoring; }
      set
      {
        if (value && !_LogMonitor.IsMonitoring)
        {
          // The poll interval comes from the application settings and the size limit from the last
          // OpenLogfile call.
          _LogMonitor.StartMonitor(_Logfilename, Properties.Settings.Default.PollTimeMs, _MaxLoadSize);
          OnMonitorChange?.Invoke(this, new ZLogEvent());
        }
        else
        {
          if (!value && _LogMonitor.IsMonitoring)
          {
            _LogMonitor.StopMonitor();
            OnMonitorChange?.Invoke(this, new ZLogEvent());
          }
        }
      }
    }

    protected void SetAutoscroll(bool autoscroll)
    {
      // Assigning the current value raises no event.
      if (autoscroll != _Autoscroll)
      {
        _Autoscroll = autoscroll;
        OnAutoscrollChange?.Invoke(this, new ZLogEvent());
      }
    }

    public bool Autoscroll
    {
      get { return _Autoscroll; }
    }

    public int LogfileSize
    {
      get { return _LogFileSize; }
    }

    /// <summary>
    /// Hides the base property, so the editor gets focus only when this is set through a ZLogView
    /// reference.
    /// </summary>
    public new bool Visible
    {
      get { return base.Visible; }
      set
      {
        base.Visible = value;
        if (value)
        {
          _Sct.Focus();
        }

      }
    }

    public bool EnableWarpText
    {
      get { return _Sct.WrapMode == WrapMode.Word; }
      set
      {
        if (value)
        {
          // The top line is kept across wrap changes. Its document line is taken first and turned
          // into its visual line once wrapped, because visual numbering differs with wrap on.
          int FirstVisibleLine = _Sct.DocLineFromVisible(_Sct.FirstVisibleLine);
          _Sct.WrapMode = WrapMode.Word;
          // Continuation lines are indented by 5 and marked in the margin.
          _Sct.WrapStartIndent = 5;
          _Sct.WrapVisualFlagLocation = WrapVisualFlagLocation.StartByText;
          _Sct.WrapVisualFlags = WrapVisualFlags.Margin;
          _Sct.FirstVisibleLine = _Sct.Lines[FirstVisibleLine].DisplayIndex;
        }
        else
        {
          // With wrapping off, visual and document line numbers coincide here, so the document
          // line can be assigned directly.
          int Docline = _Sct.DocLineFromVisible(_Sct.FirstVisibleLine);
          _Sct.WrapMode = WrapMode.None;
          _Sct.FirstVisibleLine = Docline;
        }
      }
    }

    public ZLogMaxsize MaxLoadSize
    {
      get { return _MaxLoadSize; }
    }


    public System.Text.Encoding Encoding
    {
      get { return _LogMonitor.Encoding; }
      set
      {
        // A null value leaves the monitor's encoding unchanged.
        if (value != null)
        {
          _LogMonitor.Encoding = value;
        }
      }
    }

    #endregion

    #region Dispose
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      if (disposing)
      {
        // The monitor is disposed before the editor that its events write into.
        _LogMonitor.Dispose();
        _Highliter.Dispose();
        _Sct.Dispose();
        _CurrentFont?.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
  }



}
