/*
 * View model of the start page: it lists recently opened files newest first, tracks the selection,
 * and exposes the window-position option and the version text. Initialize must run first so that
 * other threads can change the list under its lock. LoadItems must run before RemoveFromList,
 * because it supplies the preferences. Opening hands a StartPageResult to the OnOpenFile callback,
 * and removing drops the entry from both the list and the preferences.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Data;
using ZLogMonitor.Common;
using ZLogMonitor.Pref;

namespace ZLogMonitor.Gui.Wpf.Context
{
    public class CtxWpfStartPage : ContextBase
    {
        private ZLogPreferences _pref;
        private string _versionStr = "Version: 1.0.0.0";
        private CtxFileInfoItem _selectedItem;

        /// <summary>
        /// Set by the host; it receives this page and the chosen file each time OpenItem runs.
        /// </summary>
        public Action<CtxWpfStartPage, StartPageResult> OnOpenFile;

        public string FilenameToOpen;

        public bool UseWindowPos
        {
            // Reads and writes the application setting directly, so the choice is shared with the
            // rest of the program.
            get => Properties.Settings.Default.ZLoadWindowPos;
            set
            {
                if (value != Properties.Settings.Default.ZLoadWindowPos)
                {
                    Properties.Settings.Default.ZLoadWindowPos = value;
                    OnPropertyChanged();
                }
            }
        }

        public string VersionStr
        {
            get => _versionStr;

            set
            {
                if (_versionStr != value)
                {
                    _versionStr = value;
                    OnPropertyChanged();
                }
            }
        }


        public ObservableCollection<CtxFileInfoItem> FileEntries { get; } =
            new ObservableCollection<CtxFileInfoItem>();


        /// <summary>
        /// Registered with WPF in Initialize; code that changes FileEntries off the UI thread must
        /// hold it, as RemoveFromList does.
        /// </summary>
        private readonly object _itemsLock = new object();

        public CtxFileInfoItem SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (_selectedItem != value)
                {
                    _selectedItem = value;
                    OnPropertyChanged();
                }
            }
        }

        public void Initialize()
        {
            BindingOperations.EnableCollectionSynchronization(FileEntries, _itemsLock);
            VersionStr = $"Version: {CommonUtil.GetCurrentVersion()} ";
        }

        public void OnShow()
        {
        }

        public void OnHide()
        {
        }

        public void LoadItems(ZLogPreferences pref)
        {
            _pref = pref;
            // Sorting a copy leaves the history order in the preferences unchanged.
            var sortedHistory = new System.Collections.Generic.List<ZLogPrefFile>(_pref.Preferences.History);
            // Comparing file2 to file1 sorts descending: an entry opened on a later day comes
            // before an earlier one.
            sortedHistory.Sort((ZLogPrefFile file1, ZLogPrefFile file2) => file2.LastOpen.CompareTo(file1.LastOpen));

            FileEntries.Clear();
            foreach (ZLogPrefFile zLogPrefFile in sortedHistory)
            {
                CtxFileInfoItem item = new CtxFileInfoItem();
                item.Initialize(this, zLogPrefFile.Filename, zLogPrefFile.LastOpen);
                FileEntries.Add(item);
                // Selects the first, newest item only when nothing is selected yet.
                if (SelectedItem == null) SelectedItem = item;
            }
        }

        public void OpenItem(CtxFileInfoItem item)
        {
            StartPageResult result = new StartPageResult();
            result.FullFilename = item.FileFullPath;
            result.UseWindowPos = UseWindowPos;
            OnOpenFile?.Invoke(this, result);
        }


        public void RemoveFromList(CtxFileInfoItem item)
        {
            if (item != null)
            {
                lock (_itemsLock)
                {
                    // The index is taken before removal so the selection moves to the entry that
                    // slides into its place. E.g. removing index 1 of 5 selects the new index 1,
                    // while removing the last one (index 4) selects index 3.
                    var index = FileEntries.IndexOf(item);
                    FileEntries.Remove(item);
                    _pref.Remove(item.FileFullPath);

                    // When the list becomes empty, the selection is left as it was.
                    if (FileEntries.Count > 0)
                    {
                        if (FileEntries.Count > index)
                            SelectedItem = FileEntries[index];
                        else
                            SelectedItem = FileEntries[FileEntries.Count - 1];
                    }
                }
            }
        }
    }
}
