using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using log4net;

namespace ZLogMonitor.Pref
{
    /// <summary>
    /// The stored content of the preferences file.
    /// </summary>
    public class ZLogPrefData
    {
        public List<ZLogPrefFile> History { get; set; } = new List<ZLogPrefFile>();
    }

    /// <summary>
    /// The per-file preferences, which are also the start page's history of opened files, kept as
    /// XML in the user's application-data folder.
    /// </summary>
    public class ZLogPreferences
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(ZLogPreferences));
        private static readonly XmlSerializer _Serializer = new XmlSerializer(typeof(ZLogPrefData));

        private static string PrefFilename => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZLogMonitor", "ZLogPreferences.xml");

        public ZLogPreferences()
        {
            Reload();
        }

        public ZLogPrefData Preferences { get; private set; }

        /// <summary>
        /// Reads the file again; a missing or unreadable file gives an empty history.
        /// </summary>
        public void Reload()
        {
            Preferences = new ZLogPrefData();
            if ( !File.Exists(PrefFilename) )
                return;
            try
            {
                using (Stream stream = File.OpenRead(PrefFilename))
                    Preferences = (ZLogPrefData)_Serializer.Deserialize(stream);
            }
            catch (InvalidOperationException ex)
            {
                _Log.Error("preferences unreadable: " + PrefFilename, ex);
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(PrefFilename));
            using (Stream stream = File.Create(PrefFilename))
                _Serializer.Serialize(stream, Preferences);
        }

        /// <summary>
        /// The stored entry of the file or a new one (UTF-8), with LastOpen set to now.
        /// </summary>
        public ZLogPrefFile GetOrCreate(string filename)
        {
            ZLogPrefFile prefFile = Find(filename)
                ?? new ZLogPrefFile() { Filename = Path.GetFullPath(filename), CodePage = Encoding.UTF8.CodePage };
            prefFile.LastOpen     = DateTime.Now;
            return prefFile;
        }

        /// <summary>
        /// Adds the entry, or replaces the stored one of the same file.
        /// </summary>
        public void Add(ZLogPrefFile prefFile)
        {
            Preferences.History.Remove(Find(prefFile.Filename));
            Preferences.History.Add(prefFile);
        }

        /// <summary>
        /// Removes the file's entry and saves, so the next Reload does not bring it back.
        /// </summary>
        public void Remove(string filename)
        {
            Preferences.History.Remove(Find(filename));
            Save();
        }

        private ZLogPrefFile Find(string filename)
        {
            string fullName = Path.GetFullPath(filename);
            return Preferences.History.Find(p => String.Equals(p.Filename, fullName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
