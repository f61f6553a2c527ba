/*
 * Shows the wizard's opening page, with its welcome text chosen by options.IsInstall. The page
 * records itself in the shared GUIOptions. Next hands control to options.ShowPage with Page2, and
 * Cancel goes to options.ConfirmCancel.
 */
using System;
using System.Windows.Forms;

namespace vsplugin_setup
{
    public partial class Page1 : Form {
        private GUIOptions options;

        public Page1(GUIOptions options) {
            InitializeComponent();
            this.options = options;
            options.Page1 = this;
            SetupPage();
        }

        /// <summary>
        /// Sets the page's texts from the resource strings; the welcome text follows the mode.
        /// </summary>
        private void SetupPage()
        {
            this.Text = Resources.VSPluginSetupTitle;
            labelDescription.Text = options.IsInstall ? Resources.InstallDescription : Resources.UninstallDescription;
            labelNote.Text = Resources.NoteCloseVS;
            buttonBack.Text = Resources.BackButtonText;
            buttonNext.Text = Resources.NextButtonText;
            buttonCancel.Text = Resources.CancelButtonText;
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            // Page2's constructor stores itself in options.Page2, so it is built only once and
            // then reused, keeping its checked boxes.
            options.ShowPage(this, options.Page2 ?? new Page2(options));
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            options.ConfirmCancel(this);
        }
    }
}
