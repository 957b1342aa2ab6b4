using ZLogMonitor.Common;

namespace ZLogMonitor.Gui
{
    /// <summary>
    /// How much of the end of a log is loaded. NoLimit loads the whole file.
    /// </summary>
    public class ZLogMaxsize
    {
        private const long _MiB = 1024 * 1024;

        public static readonly ZLogMaxsize NoLimit = new ZLogMaxsize(long.MaxValue);
        public static readonly ZLogMaxsize Default = new ZLogMaxsize(10 * _MiB);

        /// <summary>
        /// The sizes the WarnLogSize dialog offers, NoLimit last.
        /// </summary>
        public static readonly ZLogMaxsize[] Choices =
        {
            new ZLogMaxsize(1 * _MiB), Default, new ZLogMaxsize(50 * _MiB), new ZLogMaxsize(200 * _MiB), NoLimit
        };

        public ZLogMaxsize(long size)
        {
            Size = size;
        }

        /// <summary>
        /// Bytes loaded from the end of the file.
        /// </summary>
        public long Size { get; }

        public bool IsNoLimit => Size == long.MaxValue;

        public override string ToString()
        {
            return IsNoLimit ? "no limit" : CommonUtil.GetFileSize(Size);
        }
    }
}
