using System;
using System.IO;
using System.Windows.Forms;

namespace ZLogMonitor.Gui.Dialogs
{
    /// <summary>
    /// Asks how much of the end of a log larger than the default load size is loaded.
    /// </summary>
    public partial class WarnLogSize : Form
    {
        /// <summary>
        /// The chosen size; ZLogMaxsize.Default when the dialog is cancelled.
        /// </summary>
        public static ZLogMaxsize Open(FileInfo file)
        {
            using (WarnLogSize dlg = new WarnLogSize(file))
            {
                if (dlg.ShowDialog() == DialogResult.OK && dlg.comboSize.SelectedItem != null)
                {
                    return (ZLogMaxsize)dlg.comboSize.SelectedItem;
                }
                return ZLogMaxsize.Default;
            }
        }

        private WarnLogSize(FileInfo file)
        {
            InitializeComponent();
            labelFile.Text            = file.Name;
            labelMessage.Text         = String.Format("The log is {0}, larger than the default load size of {1}.",
                Common.CommonUtil.GetFileSize(file.Length), ZLogMaxsize.Default);
            //___________________ the list shows ToString() of each size
            comboSize.Items.AddRange(ZLogMaxsize.Choices);
            comboSize.SelectedItem    = ZLogMaxsize.Default;
        }
    }
}
