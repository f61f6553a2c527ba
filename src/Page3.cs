using System;
using System.Windows.Forms;

namespace vsplugin_setup
{
    public partial class Page3 : Form {
        private GUIOptions options;

        public Page3(GUIOptions options) {
            InitializeComponent();
            this.options = options;
            options.Page3 = this;
            SetupPage();
        }

        /// <summary>
        /// Sets the texts of the mode; the Next button reads Install or Uninstall.
        /// </summary>
        private void SetupPage()
        {
            this.Text = Resources.VSPluginSetupTitle;
            labelTitle.Text = options.IsInstall ? Resources.ReadyToInstall : Resources.ReadyToUninstall;
            labelClickToCont.Text = options.IsInstall ? Resources.ClickInstallToCont : Resources.ClickUninstallToCont;
            buttonBack.Text = Resources.BackButtonText;
            buttonNext.Text = options.IsInstall ? Resources.InstallButtonText : Resources.UninstallButtonText;
            buttonCancel.Text = Resources.CancelButtonText;
        }

        /// <summary>
        /// Load runs at every ShowDialog, so the list follows a choice changed after Back.
        /// </summary>
        private void Page3_Load(object sender, EventArgs e)
        {
            string[] names = { Resources.VS2005, Resources.VS2008, Resources.VS2010 };
            string text = options.IsInstall ? Resources.YouSelectedVersions : Resources.YouSelectedVersionsUninstall;
            foreach (ide_scout.Installations version in options.ChosenVersions())
            {
                text += "\r\n" + names[(int)version];
            }
            labelSelected.Text = text;
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            options.ShowPage(this, options.Page4 ?? new Page4(options));
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            options.ConfirmCancel(this);
        }
    }
}
