using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using ScintillaNET;

namespace ZLogMonitor.Common
{
    /// <summary>
    /// Helpers shared by the forms: window placement, the program's version and copyright, file
    /// sizes and the vertical scroll position of the editor.
    /// </summary>
    public static class CommonUtil
    {
        private static readonly Assembly _Program = typeof(CommonUtil).Assembly;

        //___________________ window position
        /// <summary>
        /// "X;Y;Width;Height;State" of the window's normal bounds, so a maximized window comes back
        /// maximized over the place it had before.
        /// </summary>
        public static string WindowPosToString(Form form)
        {
            Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            FormWindowState state = form.WindowState == FormWindowState.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
            return String.Join(";", bounds.X, bounds.Y, bounds.Width, bounds.Height, (int)state);
        }

        /// <summary>
        /// Puts the form where WindowPosToString found it; with locationOnly the size stays. An
        /// empty or broken text leaves the form as it is.
        /// </summary>
        public static void WindowPosFromString(string pos, bool locationOnly, Form form)
        {
            string[] parts = (pos ?? "").Split(';');
            int[] values = new int[5];
            if ( parts.Length != values.Length )
                return;
            for ( int i = 0; i < values.Length; i++ )
            {
                if ( !Int32.TryParse(parts[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out values[i]) )
                    return;
            }
            form.StartPosition = FormStartPosition.Manual;
            form.Location      = new Point(values[0], values[1]);
            if ( !locationOnly )
                form.Size      = new Size(values[2], values[3]);
            if ( (FormWindowState)values[4] == FormWindowState.Maximized )
                form.WindowState = FormWindowState.Maximized;
        }

        //___________________ program
        public static string CopyrightText =>
            _Program.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? "";

        public static Version GetCurrentVersion()
        {
            return _Program.GetName().Version;
        }

        /// <summary>
        /// Binary units. For example, 1536 bytes gives "1,5 KiB" and 3145728 gives "3 MiB". Zero or
        /// a negative count gives "0 Bytes". The decimal separator follows the current culture.
        /// </summary>
        public static string GetFileSize(long byteCount)
        {
            string size = "0 Bytes";
            if (byteCount >= 1048576.0)
                size = string.Format("{0:##.##}", byteCount / 1048576.0) + " MiB";
            else if (byteCount >= 1024.0)
                size = string.Format("{0:##.##}", byteCount / 1024.0) + " KiB";
            else if (byteCount > 0 && byteCount < 1024.0)
                size = byteCount.ToString() + " Bytes";

            return size;
        }

        //___________________ editor scrolling
        // The position is the editor's first visible (visual) line; there is no user32 under Mono,
        // so the editor is asked directly through its window handle.
        private static Scintilla Editor(IntPtr handle)
        {
            return (Scintilla)Control.FromHandle(handle);
        }

        public static void WmVScrollToEnd(IntPtr handle)
        {
            // The editor clamps the first line, so the largest value shows the last page.
            Editor(handle).FirstVisibleLine = Int32.MaxValue;
        }

        public static int GetScrollBarPos(IntPtr handle)
        {
            return Editor(handle).FirstVisibleLine;
        }

        public static void SetScrollBarPos(IntPtr handle, int pos)
        {
            Editor(handle).FirstVisibleLine = pos;
        }

        public static bool IsVScrollBarAtEnd(IntPtr handle)
        {
            Scintilla sct     = Editor(handle);
            Line      last    = sct.Lines[sct.Lines.Count - 1];
            int       visual  = last.DisplayIndex + last.WrapCount;
            return sct.FirstVisibleLine + sct.LinesOnScreen >= visual;
        }
    }
}
