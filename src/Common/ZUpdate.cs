using System;
using System.Net;
using System.Threading.Tasks;
using log4net;

namespace ZLogMonitor.Common
{
    /// <summary>
    /// Asks the update source (setting UpdateCheckUrl) for the newest version. Its answer is plain
    /// text: the version on the first line, the download link on the second.
    /// </summary>
    public class ZUpdate
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(ZUpdate));

        public async Task<ZUpdateInfo> LookForUpdateAsync()
        {
            string url = Properties.Settings.Default.UpdateCheckUrl;
            _Log.Info("look for update at " + url);
            using (WebClient client = new WebClient())
            {
                string   answer = await client.DownloadStringTaskAsync(new Uri(url));
                string[] lines  = answer.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                return new ZUpdateInfo(lines[0].Trim(), lines.Length > 1 ? lines[1].Trim() : "");
            }
        }
    }
}
