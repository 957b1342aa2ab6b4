/*
 * Clears a Scintilla editor's ReadOnly flag until Dispose, which restores the earlier value, so a
 * using block can change text in an editor that is otherwise read-only.
 */
using System;
using ScintillaNET;

namespace ZLogMonitor.Gui.Helper
{
    public class Writeable : IDisposable
    {
        private readonly bool old;
        private readonly Scintilla _Sct;

        public Writeable(Scintilla sct)
        {
            _Sct = sct;
            old = _Sct.ReadOnly;
            _Sct.ReadOnly = false;
        }

        protected virtual void Dispose(bool disposing)
        {
            _Sct.ReadOnly = old;
        }

        #region IDisposable Members

        // IDisposable
        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }
}
