using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using log4net;
using ZLogMonitor.Gui;

namespace ZLogMonitor.Common
{
    public enum ZLogMonitorEventType
    {
        Initialize,
        LoadNew,
        Append,
        Delete
    }

    public class ZLogMonitorEvent : EventArgs
    {
        public ZLogMonitorEventType EventType;
        public string NewText;
    }

    public delegate void ZLogMonitorHandler(object source, ZLogMonitorEvent e);

    /// <summary>
    /// Follows a log file: reads its end at the start, then polls it on its own thread and tells
    /// what was appended, that it was truncated or replaced (read anew) or that it is gone.
    /// </summary>
    public class ZLogMon : IDisposable
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(ZLogMon));
        private const FileShare _SHARE = FileShare.ReadWrite | FileShare.Delete;

        public event ZLogMonitorHandler OnChange;

        private Run _Run;

        public Encoding Encoding { get; set; } = Encoding.UTF8;

        public bool IsMonitoring => _Run != null;

        //___________________ start / stop
        /// <summary>
        /// Raises Initialize and LoadNew with the file's text (its last maxSize bytes), then polls
        /// every pollMs on its own thread. Events come on the caller's (the view's) thread when it
        /// has a synchronization context.
        /// </summary>
        public void StartMonitor(string filename, int pollMs, ZLogMaxsize maxSize)
        {
            StopMonitor();
            _Log.Info("start monitor " + filename);
            Run run = new Run(this, filename, maxSize);
            _Run    = run;
            run.Raise(ZLogMonitorEventType.Initialize, null);
            run.Check();
            Thread thread = new Thread(() => run.Poll(pollMs)) { IsBackground = true, Name = "ZLogMon" };
            thread.Start();
        }

        /// <summary>
        /// Returns at once: the poll thread may sit in the view's Invoke, so it is not waited for;
        /// what it still brings is dropped, since its run is cancelled.
        /// </summary>
        public void StopMonitor()
        {
            if ( _Run == null )
                return;
            _Log.Info("stop monitor " + _Run.Filename);
            _Run.Cancel.Cancel();
            _Run = null;
        }

        public void Dispose()
        {
            StopMonitor();
        }

        //___________________ one run of StartMonitor
        private class Run
        {
            private readonly ZLogMon _Owner;
            private readonly ZLogMaxsize _MaxSize;
            private readonly Encoding _Encoding;
            private readonly SynchronizationContext _Context = SynchronizationContext.Current;
            private Decoder _Decoder;
            private long _ReadPos;
            private bool _LoadNew = true;
            private bool _Deleted;

            public readonly string Filename;
            public readonly CancellationTokenSource Cancel = new CancellationTokenSource();

            public Run(ZLogMon owner, string filename, ZLogMaxsize maxSize)
            {
                _Owner    = owner;
                _MaxSize  = maxSize ?? ZLogMaxsize.Default;
                _Encoding = owner.Encoding;
                Filename  = filename;
            }

            /// <summary>
            /// A poll that fails (the file held by another program, say) is logged and the next
            /// one tries again.
            /// </summary>
            public void Poll(int pollMs)
            {
                while ( !Cancel.Token.WaitHandle.WaitOne(pollMs) )
                {
                    try
                    {
                        Check();
                    }
                    catch (Exception ex)
                    {
                        _Log.Error("monitor poll failed: " + Filename, ex);
                    }
                }
            }

            /// <summary>
            /// Grown: Append with the new part. Shorter than what was read (truncated or replaced)
            /// or back after a delete: LoadNew. Gone: Delete, once.
            /// </summary>
            public void Check()
            {
                if ( !File.Exists(Filename) )
                {
                    if ( !_Deleted )
                        Raise(ZLogMonitorEventType.Delete, null);
                    _Deleted = true;
                    return;
                }
                using (FileStream stream = new FileStream(Filename, FileMode.Open, FileAccess.Read, _SHARE))
                {
                    long length = stream.Length;
                    if ( _LoadNew || _Deleted || length < _ReadPos )
                    {
                        _LoadNew  = false;
                        _Deleted  = false;
                        _Decoder  = _Encoding.GetDecoder();
                        _ReadPos  = _MaxSize.IsNoLimit ? 0 : Math.Max(0, length - _MaxSize.Size);
                        Raise(ZLogMonitorEventType.LoadNew, Read(stream, length));
                    }
                    else if ( length > _ReadPos )
                    {
                        Raise(ZLogMonitorEventType.Append, Read(stream, length));
                    }
                }
            }

            /// <summary>
            /// Decodes from the read position to length; the decoder keeps a character that is
            /// split across two reads.
            /// </summary>
            private string Read(FileStream stream, long length)
            {
                byte[] bytes = new byte[length - _ReadPos];
                stream.Position = _ReadPos;
                int count = 0;
                while ( count < bytes.Length )
                {
                    int read = stream.Read(bytes, count, bytes.Length - count);
                    if ( read == 0 )
                        break;
                    count += read;
                }
                // A byte order mark at the file's start is no text.
                byte[] preamble = _Encoding.GetPreamble();
                int    skip     = 0;
                if ( _ReadPos == 0 && preamble.Length > 0 && count >= preamble.Length
                    && new ArraySegment<byte>(bytes, 0, preamble.Length).SequenceEqual(preamble) )
                    skip = preamble.Length;
                _ReadPos += count;
                char[] chars = new char[_Decoder.GetCharCount(bytes, skip, count - skip)];
                _Decoder.GetChars(bytes, skip, count - skip, chars, 0);
                return new string(chars);
            }

            public void Raise(ZLogMonitorEventType type, string text)
            {
                ZLogMonitorEvent   e     = new ZLogMonitorEvent() { EventType = type, NewText = text };
                SendOrPostCallback raise = state =>
                {
                    if ( !Cancel.IsCancellationRequested )
                        _Owner.OnChange?.Invoke(_Owner, e);
                };
                if ( _Context == null || _Context == SynchronizationContext.Current )
                    raise(null);
                else
                    _Context.Send(raise, null);
            }
        }
    }
}
