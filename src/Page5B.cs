/*
 * Closing page for a cancelled setup; its texts come from Resources at construction, replacing the
 * designer's, and Finish closes the form with OK.
 */
using System;
using System.Windows.Forms;

namespace vsplugin_setup
{
    public partial class Page5B : Form {
        private GUIOptions options;

        public Page5B(GUIOptions options) {
            InitializeComponent();
            this.options = options;
            // Must follow InitializeComponent, which creates the labels and buttons it sets.
            SetupPage();
        }

        private void SetupPage()
        {
            this.Text = Resources.VSPluginSetupTitle;
            labelCancelTitle.Text = Resources.InstallWasCancelled;
            labelCancelDescription.Text = Resources.CancelDescription;
            labelCancelFinishText.Text = Resources.ClickFinish;
            buttonBack.Text = Resources.BackButtonText;
            buttonFinish.Text = Resources.FinishButtonText;
            buttonCancel.Text = Resources.CancelButtonText;

        }

        private void buttonFinish_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes this modal form; OK makes ShowPage close the page
            // beneath too.
            DialogResult = DialogResult.OK;
        }
    }
}
