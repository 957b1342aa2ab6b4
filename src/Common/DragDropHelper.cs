using System;
using System.Windows.Forms;

namespace ZLogMonitor.Common
{
    /// <summary>
    /// Lets a control accept files dropped from the Explorer; OnFileDrop is raised with the
    /// dropped paths in DropedFiles.
    /// </summary>
    public class DragDropHelper
    {
        public event EventHandler OnFileDrop;

        public string[] DropedFiles { get; private set; } = new string[0];

        public void Attach(Control control)
        {
            control.AllowDrop  = true;
            control.DragEnter += Control_DragEnter;
            control.DragDrop  += Control_DragDrop;
        }

        private void Control_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void Control_DragDrop(object sender, DragEventArgs e)
        {
            if ( e.Data.GetData(DataFormats.FileDrop) is string[] files )
            {
                DropedFiles = files;
                OnFileDrop?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
