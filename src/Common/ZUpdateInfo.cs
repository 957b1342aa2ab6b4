using System;

namespace ZLogMonitor.Common
{
    /// <summary>
    /// The newest version the update source names and where to get it.
    /// </summary>
    public class ZUpdateInfo
    {
        public ZUpdateInfo(string version, string downloadLink)
        {
            // An empty or unparsable version (the settings start empty) leaves no version, so no
            // update is offered.
            Version.TryParse(version, out Version available);
            AvailableVersion      = available;
            AvailableDownloadLink = downloadLink;
        }

        public Version AvailableVersion { get; }

        public string AvailableDownloadLink { get; }

        public bool NewVersionAvailable =>
            AvailableVersion != null && AvailableVersion > CommonUtil.GetCurrentVersion();
    }
}
