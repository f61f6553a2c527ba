/*
 * Shows which optional tools are missing before the wizard goes on to Page3. The constructor
 * registers the form in the shared GUIOptions and then fills the texts. Next goes to the Page3
 * that options already holds, or builds a new one. Cancel goes through options.ConfirmCancel.
 */
using System;
using System.Windows.Forms;

namespace vsplugin_setup
{
    public partial class Page3B : Form {
        private GUIOptions options;

        public Page3B(GUIOptions options) {
            InitializeComponent();
            this.options = options;
            options.Page3B = this;
            SetupPage();
        }

        /// <summary>
        /// Names each optional tool that was not found by the file that ide_scout looks for.
        /// </summary>
        private void SetupPage()
        {
            this.Text = Resources.VSPluginSetupTitle;
            labelTitle.Text = Resources.MissingOptionalSoftware;
            // The label is cleared first because each missing tool is appended with += and a
            // trailing CRLF, so two missing tools give two lines: the GDB name, then the cs-make
            // name.
            labelMissing.Text = "";
            if (!ide_scout.IsGDBInstalled())
            {
                labelMissing.Text += ide_scout.GDBExecutable + "\r\n";
            }
            if (!ide_scout.IsCSMakeInstalled())
            {
                labelMissing.Text += ide_scout.CSMakeExecutable + "\r\n";
            }
            labelNote.Text = Resources.PreReqNote;
            buttonBack.Text = Resources.BackButtonText;
            buttonNext.Text = Resources.NextButtonText;
            buttonCancel.Text = Resources.CancelButtonText;
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            // Reuses the Page3 held by options, if any, rather than building a second one.
            options.ShowPage(this, options.Page3 ?? new Page3(options));
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            options.ConfirmCancel(this);
        }
    }
}
