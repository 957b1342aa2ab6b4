/*
 * Exercises ZLogMon on its own, with no window: each test writes a temporary file, subscribes
 * through Watch, starts monitoring and then changes the file on disk, asserting on the kind and
 * text of each event it receives. The cases cover growing, replacing, deleting and recreating the
 * file, loading only the tail, a UTF-8 character whose bytes arrive in two writes, and StopMonitor
 * and repeated Dispose.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using ZLogMonitor.Common;
using ZLogMonitor.Gui;

namespace ZLogMonitor.Tests
{
    /// <summary>
    /// The monitor's branches: what it tells of a file that grows, shrinks, goes and comes back.
    /// </summary>
    public class MonitorTests
    {
        /// <summary>
        /// Records every event in the order it arrives; subscribe before StartMonitor, or the start
        /// events are lost.
        /// </summary>
        private static List<ZLogMonitorEvent> Watch(ZLogMon monitor)
        {
            var events = new List<ZLogMonitorEvent>();
            monitor.OnChange += (s, e) => events.Add(e);
            return events;
        }

        [Fact]
        public void Monitor_TellsGrowShrinkDeleteAndReturn()
        {
            Ui.Run(() =>
            {
                string file = Ui.TempLog("one\n");
                using (ZLogMon monitor = new ZLogMon())
                {
                    List<ZLogMonitorEvent> events = Watch(monitor);
                    monitor.StartMonitor(file, 20, ZLogMaxsize.Default);
                    Assert.True(monitor.IsMonitoring);
                    // Both start events arrive before StartMonitor returns, as they are asserted
                    // without waiting.
                    Assert.Equal(new[] { ZLogMonitorEventType.Initialize, ZLogMonitorEventType.LoadNew }, events.Select(e => e.EventType).ToArray());
                    Assert.Equal("one\n", events[1].NewText);

                    File.AppendAllText(file, "two\n");
                    Ui.WaitFor(() => events.Count == 3);
                    Assert.Equal(ZLogMonitorEventType.Append, events[2].EventType);
                    Assert.Equal("two\n", events[2].NewText);

                    // A shorter file is read anew as LoadNew instead of being reported as an
                    // Append.
                    File.WriteAllText(file, "3\n");
                    Ui.WaitFor(() => events.Count == 4);
                    Assert.Equal(ZLogMonitorEventType.LoadNew, events[3].EventType);
                    Assert.Equal("3\n", events[3].NewText);

                    File.Delete(file);
                    Ui.WaitFor(() => events.Count == 5);
                    // After the Delete event, no further event may follow while the file is gone.
                    Ui.Idle(100);
                    Assert.Equal(5, events.Count);
                    Assert.Equal(ZLogMonitorEventType.Delete, events[4].EventType);

                    // A recreated file is loaded in full again as LoadNew.
                    File.WriteAllText(file, "back\n");
                    Ui.WaitFor(() => events.Count == 6);
                    Assert.Equal(ZLogMonitorEventType.LoadNew, events[5].EventType);
                    Assert.Equal("back\n", events[5].NewText);
                }
            });
        }

        [Fact]
        public void Monitor_LoadsOnlyTheTailOfALargeFile()
        {
            Ui.Run(() =>
            {
                string file = Ui.TempLog("0123456789abcdef");
                using (ZLogMon monitor = new ZLogMon())
                {
                    List<ZLogMonitorEvent> events = Watch(monitor);
                    // A limit of 6 bytes loads only the last six of the 16 bytes, "abcdef".
                    monitor.StartMonitor(file, 1000, new ZLogMaxsize(6));
                    Assert.Equal("abcdef", events[1].NewText);
                    monitor.StopMonitor();
                    monitor.StartMonitor(file, 1000, ZLogMaxsize.NoLimit);
                    // The restart raises Initialize and LoadNew again, so its full text is event
                    // 3.
                    Assert.Equal("0123456789abcdef", events[3].NewText);
                }
            });
        }

        [Fact]
        public void Monitor_KeepsACharacterSplitAcrossTwoReads()
        {
            Ui.Run(() =>
            {
                // "ä" is two bytes in UTF-8; they are appended separately with a pause between
                // them.
                byte[] umlaut = Encoding.UTF8.GetBytes("ä");
                string file = Ui.TempLog("x");
                using (ZLogMon monitor = new ZLogMon())
                {
                    List<ZLogMonitorEvent> events = Watch(monitor);
                    monitor.StartMonitor(file, 20, ZLogMaxsize.Default);
                    AppendBytes(file, umlaut[0]);
                    Ui.Idle(200);
                    AppendBytes(file, umlaut[1]);
                    // The joined texts must read "xä", so a lone first byte must not come out as a
                    // character of its own.
                    Ui.WaitFor(() => string.Concat(events.Select(e => e.NewText)) == "xä");
                }
            });
        }

        [Fact]
        public void StopMonitor_NoEventAfterItReturns()
        {
            Ui.Run(() =>
            {
                string file = Ui.TempLog("one\n");
                ZLogMon monitor = new ZLogMon();
                List<ZLogMonitorEvent> events = Watch(monitor);
                monitor.StartMonitor(file, 1, ZLogMaxsize.Default);
                // The poll thread finds the change while the UI thread is still busy here.
                File.AppendAllText(file, "two\n");
                System.Threading.Thread.Sleep(100);
                // The change is found before StopMonitor is called but is still not delivered
                // afterwards.
                monitor.StopMonitor();
                Assert.False(monitor.IsMonitoring);
                Ui.Idle(100);
                // Only the two start events were received.
                Assert.Equal(2, events.Count);
                monitor.Dispose();
                // A second Dispose must not throw.
                monitor.Dispose();
            });
        }

        /// <summary>
        /// Appends raw bytes, so a character can be split across two writes.
        /// </summary>
        private static void AppendBytes(string file, params byte[] bytes)
        {
            using (FileStream stream = new FileStream(file, FileMode.Append))
                stream.Write(bytes, 0, bytes.Length);
        }
    }
}
