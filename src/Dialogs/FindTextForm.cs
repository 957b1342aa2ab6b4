using System;
using System.Windows.Forms;
using ScintillaNET;

namespace ZLogMonitor.Gui.Dialogs
{
    /// <summary>
    /// Asks for the text to find, the search options and the direction.
    /// </summary>
    public partial class FindTextForm : Form
    {
        /// <summary>
        /// True on OK, with text, flags (MatchCase, WholeWord and Regex only) and forward (Down)
        /// set from the dialog. On Cancel nothing changes.
        /// </summary>
        public static bool Open(ref string text, ref SearchFlags flags, ref bool forward)
        {
            using (FindTextForm dlg = new FindTextForm(text, flags, forward))
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                text                  = dlg.textFind.Text;
                flags                 = SearchFlags.None;
                if (dlg.checkMatchCase.Checked)
                    flags            |= SearchFlags.MatchCase;
                if (dlg.checkWholeWord.Checked)
                    flags            |= SearchFlags.WholeWord;
                if (dlg.checkRegex.Checked)
                    flags            |= SearchFlags.Regex;
                forward               = dlg.radioDown.Checked;
                return true;
            }
        }

        private FindTextForm(string text, SearchFlags flags, bool forward)
        {
            InitializeComponent();
            textFind.Text             = text ?? "";
            checkMatchCase.Checked    = (flags & SearchFlags.MatchCase) != 0;
            checkWholeWord.Checked    = (flags & SearchFlags.WholeWord) != 0;
            checkRegex.Checked        = (flags & SearchFlags.Regex) != 0;
            radioDown.Checked         = forward;
            radioUp.Checked           = !forward;
            UpdateOk();
        }

        //___________________ OK only with something to find
        private void UpdateOk()
        {
            buttonOk.Enabled          = textFind.Text.Length > 0;
        }

        private void TextFind_TextChanged(object sender, EventArgs e)
        {
            UpdateOk();
        }
    }
}
