using System.Windows.Forms;

namespace vsplugin_setup
{
    public partial class Page5 : Form {
        private GUIOptions options;

        public Page5(GUIOptions options) {
            InitializeComponent();
            this.options = options;
            options.Page5 = this;
            SetupPage();
        }

        /// <summary>
        /// Sets the texts; Finish ends the page with OK, which closes the pages beneath it.
        /// </summary>
        private void SetupPage()
        {
            this.Text = Resources.VSPluginSetupTitle;
            labelTitle.Text = Resources.SetupComplete;
            labelCompleted.Text = options.IsInstall ? Resources.CompletedInstall : "";
            labelFinish.Text = Resources.ClickFinish;
            buttonBack.Text = Resources.BackButtonText;
            buttonFinish.Text = Resources.FinishButtonText;
            buttonCancel.Text = Resources.CancelButtonText;
        }
    }
}
