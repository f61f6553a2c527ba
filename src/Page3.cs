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

        /// <summary>
        /// Goes on to Page4 once no chosen version of Visual Studio runs. While any does,
        /// VSRunningDialog names them: Retry asks again, Cancel ends the wizard.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            string running;
            while ((running = RunningVersions()) != "")
            {
                using (VSRunningDialog dialog = new VSRunningDialog(running))
                {
                    if (dialog.ShowDialog(this) != DialogResult.Retry)
                    {
                        options.Cancel(this);
                        return;
                    }
                }
            }
            options.ShowPage(this, options.Page4 ?? new Page4(options));
        }

        /// <summary>
        /// The names of the chosen versions that are running, one a line.
        /// </summary>
        private string RunningVersions()
        {
            string[] names = { Resources.MSVS2005, Resources.MSVS2008, Resources.MSVS2010 };
            string running = "";
            foreach (ide_scout.Installations version in options.ChosenVersions())
            {
                if (ide_scout.IsVSRunning(version.ToString()))
                {
                    running += names[(int)version] + "\r\n";
                }
            }
            return running;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            options.ConfirmCancel(this);
        }
    }
}
