using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Xunit;
using ZLogMonitor.Common;
using ZLogMonitor.Properties;

namespace ZLogMonitor.Tests
{
    /// <summary>
    /// An update source on this machine that answers every request with the given text.
    /// </summary>
    internal sealed class UpdateSource : IDisposable
    {
        private readonly HttpListener _Listener = new HttpListener();

        public UpdateSource(string answer)
        {
            // Random.Next excludes its upper bound, so the port lies in 20000 to 39999.
            int port = new Random().Next(20000, 40000);
            Url = "http://127.0.0.1:" + port + "/version.txt";
            // HttpListener prefixes must end with a slash.
            _Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _Listener.Start();
            Task.Run(() =>
            {
                while ( _Listener.IsListening )
                {
                    // GetContext blocks until a request arrives, and it throws once Dispose closes
                    // the listener, which ends this task.
                    HttpListenerContext context = _Listener.GetContext();
                    byte[] body = Encoding.UTF8.GetBytes(answer);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    // Closing the response sends the body to the client.
                    context.Response.Close();
                }
            });
        }

        public string Url { get; }

        public void Dispose()
        {
            _Listener.Close();
        }
    }

    public class UpdateTests
    {
        [Theory]
        [InlineData("9.9.0.0", true)]
        [InlineData("0.9.0.0", false)]
        public async Task LookForUpdate_ReadsVersionAndLinkFromTheSource(string version, bool newer)
        {
            // The CRLF splits the answer into a version line and a link line.
            using (UpdateSource source = new UpdateSource(version + "\r\nhttps://zlogmonitor.example/releases\r\n"))
            {
                // The setting is changed only in memory here, because no Save is called.
                Settings.Default["UpdateCheckUrl"] = source.Url;
                ZUpdateInfo info = await new ZUpdate().LookForUpdateAsync();
                Assert.Equal(new Version(version), info.AvailableVersion);
                Assert.Equal("https://zlogmonitor.example/releases", info.AvailableDownloadLink);
                Assert.Equal(newer, info.NewVersionAvailable);
            }
        }

        [Fact]
        public void UpdateInfo_FromEmptySettingsOffersNothing()
        {
            Assert.False(new ZUpdateInfo("", "").NewVersionAvailable);
            Assert.False(new ZUpdateInfo(null, null).NewVersionAvailable);
        }
    }
}
