/*
 * Shows the wait cursor from construction until Dispose, then restores whichever cursor was
 * current before, so a using block around slow work brackets it.
 */
using System;
using System.Windows.Forms;

namespace ZLogMonitor.Gui.Helper
{
    public class WaitCursor : IDisposable
    {
        private readonly Cursor old;

        public WaitCursor()
        {
            old = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        protected virtual void Dispose(bool disposing)
        {
            Cursor.Current = old;
        }

        #region IDisposable Members

        // IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
