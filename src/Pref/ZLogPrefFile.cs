using System;
using System.Drawing;

namespace ZLogMonitor.Pref
{
    /// <summary>
    /// What is kept of one opened file: when it was last open, how it is decoded and where its
    /// window was.
    /// </summary>
    public class ZLogPrefFile
    {
        public string   Filename       { get; set; }
        public DateTime LastOpen       { get; set; }
        public int      CodePage       { get; set; }
        public Point    WindowLocation { get; set; }
        public Size     WindowSize     { get; set; }
    }
}
