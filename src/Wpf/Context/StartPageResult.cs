/*
 * Carries the chosen file's full path and window-position choice to the opener.
 */
namespace ZLogMonitor.Gui.Wpf.Context
{
    public class StartPageResult
    {
        public string FullFilename { get; set; }
        public bool UseWindowPos { get; set; }
    }
}
