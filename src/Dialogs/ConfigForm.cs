using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZLogMonitor.Gui.Dialogs
{
    /// <summary>
    /// Edits the highlight patterns, the poll time and the load options in
    /// Properties.Settings.Default.
    /// </summary>
    public partial class ConfigForm : Form
    {
        /// <summary>
        /// True on OK, after the values are written and saved. On Cancel nothing changes.
        /// </summary>
        public static bool OpenMe()
        {
            using (ConfigForm dlg = new ConfigForm())
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                Properties.Settings settings     = Properties.Settings.Default;
                settings.ErrorRegex              = dlg.textErrorRegex.Text;
                settings.WarnRegex               = dlg.textWarnRegex.Text;
                settings.PollTimeMs              = (int)dlg.numericPollTime.Value;
                settings.WarnMaxLogsize          = dlg.checkWarnMaxLogsize.Checked;
                settings.LineWarpOnLoad          = dlg.checkLineWarpOnLoad.Checked;
                settings.Save();
                return true;
            }
        }

        private ConfigForm()
        {
            InitializeComponent();
            Properties.Settings settings         = Properties.Settings.Default;
            textErrorRegex.Text                  = settings.ErrorRegex;
            textWarnRegex.Text                   = settings.WarnRegex;
            // A stored value outside the range would make the NumericUpDown throw.
            numericPollTime.Value                = Math.Max(numericPollTime.Minimum, Math.Min(numericPollTime.Maximum, settings.PollTimeMs));
            checkWarnMaxLogsize.Checked          = settings.WarnMaxLogsize;
            checkLineWarpOnLoad.Checked          = settings.LineWarpOnLoad;
        }

        //___________________ OK closes only with valid patterns
        private void ButtonOk_Click(object sender, EventArgs e)
        {
            if (IsValidRegex(textErrorRegex, "Error pattern") && IsValidRegex(textWarnRegex, "Warning pattern"))
            {
                DialogResult                     = DialogResult.OK;
            }
        }

        /// <summary>
        /// Shows the parse error and selects the field when its text is no regular expression.
        /// </summary>
        private bool IsValidRegex(TextBox textBox, string field)
        {
            try
            {
                new Regex(textBox.Text);
                return true;
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(this, String.Format("{0} is not a valid regular expression:\n{1}", field, ex.Message),
                    "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox.Focus();
                textBox.SelectAll();
                return false;
            }
        }
    }
}
