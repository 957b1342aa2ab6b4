using System.Windows.Forms;

namespace ZLogMonitor.Gui.Dialogs
{
    /// <summary>
    /// Asks for the text to highlight in the log.
    /// </summary>
    public partial class HighliteForm : Form
    {
        /// <summary>
        /// True on OK, with the entered text in text; an empty text clears the highlights. On
        /// Cancel text stays as it was.
        /// </summary>
        public static bool Open(ref string text)
        {
            using (HighliteForm dlg = new HighliteForm(text))
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                text                  = dlg.textHighlite.Text;
                return true;
            }
        }

        private HighliteForm(string text)
        {
            InitializeComponent();
            textHighlite.Text         = text ?? "";
        }
    }
}
