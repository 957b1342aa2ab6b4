/*
 * View model for one entry of the recent-file list. Initialize fills the name, folder and
 * last-open time at once. It then starts a background task that checks the file and fills its
 * size, change time, caption, color and the exists and open flags. Until that task finishes, the
 * item shows "??" values and the loading brush. Any exception in the task switches the item to the
 * not-found state with the error brush. Each setter raises PropertyChanged only when the value
 * actually changes.
 */
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Media;
using log4net;

namespace ZLogMonitor.Gui.Wpf.Context
{
    public class CtxFileInfoItem : ContextBase
    {
        /// <summary>
        /// Created once and shared by every item; the background check swaps an item's brush among
        /// these three.
        /// </summary>
        private static readonly SolidColorBrush OkColor = (SolidColorBrush) new BrushConverter().ConvertFrom("#60A917");
        private static readonly SolidColorBrush LoadingColor = (SolidColorBrush) new BrushConverter().ConvertFrom("#5EBDEC");
        private static readonly SolidColorBrush ErrorColor = (SolidColorBrush) new BrushConverter().ConvertFrom("#CE352C");
        
        private string _filePath;
        private bool _canOpen = false;
        private string _filename;
        /// <summary>
        /// Kept until the background check writes either the change time or the not-found text.
        /// </summary>
        private string _changeTime = "??";
        private string _fileSize = "??";
        private System.DateTime _lastOpen;
        private bool _fileExists = false;
        /// <summary>
        /// Starts as the loading brush; the background check replaces it with the OK or the error
        /// brush.
        /// </summary>
        private Brush _itemColor = LoadingColor;
        private CtxWpfStartPage _parent;
        private string _fileCaption;
        
        public string FileName
        {
            get => _filename;
            set
            {
                if (value != _filename)
                {
                    _filename = value;
                    OnPropertyChanged();
                }
            }
        }

        public string FilePath
        {
            get => _filePath;
            set
            {
                if (value != _filePath)
                {
                    _filePath = value;
                    OnPropertyChanged();
                }
            }
        }

        public string FileChangeTime
        {
            get => _changeTime;
            set
            {
                if (value != _changeTime)
                {
                    _changeTime = value;
                    OnPropertyChanged();
                }
            }
        }

        public string FileSize
        {
            get => _fileSize;
            set
            {
                if (value != _fileSize)
                {
                    _fileSize = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool FileExists
        {
            get => _fileExists;

            set
            {
                if (value != _fileExists)
                {
                    _fileExists = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool CanOpen
        {
            get => _canOpen;
            set
            {
                if (value != _canOpen)
                {
                    _canOpen = value;
                    OnPropertyChanged();
                }
            }
        }

        public System.DateTime LastOpen
        {
            get => _lastOpen;
            set
            {
                if (value != _lastOpen)
                {
                    _lastOpen = value;
                    OnPropertyChanged();
                }
            }
        }

        public Brush ItemColor
        {
            get => _itemColor;
            set
            {
                // Brushes compare by reference, so assigning the same shared brush again raises no
                // event.
                if (value != _itemColor)
                {
                    _itemColor = value;
                    OnPropertyChanged();
                }
            }
        }

        public string FileCaption
        {
            get => _fileCaption;
            set
            {
                if (value != _fileCaption)
                {
                    _fileCaption = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Plain property with no change notification; Initialize sets it, and opening, removing
        /// and locating the file all read it.
        /// </summary>
        public string FileFullPath { get; set; }

        /// <summary>
        /// Always true, for found and missing files alike.
        /// </summary>
        public bool CanDelete => true;

        public void Initialize(CtxWpfStartPage parent, string fileFullPath, System.DateTime lastOpen)
        {
            _parent = parent;

            // Example: C:\logs\app.log gives folder C:\logs and name app.log.
            FilePath = Path.GetDirectoryName(fileFullPath);
            FileName = Path.GetFileName(fileFullPath);
            FileFullPath = fileFullPath;
            LastOpen = lastOpen;

            // Not awaited: Initialize returns while the file check still runs, and the properties
            // change later on a pool thread.
            Task.Run(() =>
            {
                try
                {
                    if (!File.Exists(fileFullPath))
                    {
                        // Sends a missing file into the same catch branch as any other failure.
                        throw new FileNotFoundException();
                    }

                    FileInfo fi = new FileInfo(fileFullPath);
                    // FileExists is set before Length is read. If the file vanishes in between,
                    // FileInfo.Length throws and the catch sets FileExists back to false.
                    FileExists = true;
                    CanOpen = true;
                    FileSize = GetFileSize(fi.Length);
                    FileChangeTime = fi.LastWriteTime.ToString(CultureInfo.CurrentCulture);
                    // Built from the two values assigned just before, so those assignments must
                    // come first.
                    FileCaption = $"{FileChangeTime} {FileSize}";
                    ItemColor = OkColor;
                }
                catch (System.Exception)
                {
                    FileCaption = "File not found";
                    FileExists = false;
                    FileChangeTime = "File not exists";
                    FileSize = "Na";
                    CanOpen = false;
                    ItemColor = ErrorColor;
                }
            });
        }

        /// <summary>
        /// Formatting is delegated to CommonUtil.GetFileSize.
        /// </summary>
        public string GetFileSize(long byteCount)
        {
            return ZLogMonitor.Common.CommonUtil.GetFileSize(byteCount);
        }
    }
}
