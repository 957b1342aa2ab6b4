using System.Drawing;

namespace ZLogMonitor.Visual
{
    /// <summary>
    /// Font and colours of the log view. Name is what the settings keep, DisplayName what the
    /// theme menu shows.
    /// </summary>
    public interface IZTheme
    {
        string Name                 { get; }
        string DisplayName          { get; }
        Font   TextFont             { get; }
        Color  TextBackColor        { get; }
        Color  TextForeColor        { get; }
        Color  CaretLineColor       { get; }
        Color  CaretForeColor       { get; }
        Color  SelectionBackColor   { get; }
        Color  SelectionForeColor   { get; }
        Color  LineNumBackColor     { get; }
        Color  LineNumForeColor     { get; }
        Color  MarginSeperatorColor { get; }
        Color  MarkerForeColor      { get; }
        Color  IndicatorBackColor   { get; }
        Color  IndicatorHoverColor  { get; }
        Color  ErrorLine            { get; }
        Color  WarnLine             { get; }
    }
}
