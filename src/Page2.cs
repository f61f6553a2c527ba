using System;
using System.Windows.Forms;

namespace vsplugin_setup
{
    public partial class Page2 : Form {
        private GUIOptions options;

        /// <summary>
        /// Indexed by ide_scout.Installations, so each box stands for the tag of that value.
        /// </summary>
        private CheckBox[] versionBoxes;

        public Page2(GUIOptions options) {
            InitializeComponent();
            this.options = options;
            options.Page2 = this;
            versionBoxes = new CheckBox[] { checkBoxVS2005, checkBoxVS2008, checkBoxVS2010 };
            SetupPage();
        }

        /// <summary>
        /// Sets the texts, and enables the boxes of the installed versions. When uninstalling, the
        /// boxes of the versions in UsersChoice start checked.
        /// </summary>
        private void SetupPage()
        {
            this.Text = Resources.VSPluginSetupTitle;
            labelTitle.Text = Resources.VersionSelection;
            labelDescription.Text = options.IsInstall ? Resources.SelectVersionsToInstall : Resources.SelectVersionsUninstall;
            checkBoxVS2005.Text = Resources.VS2005;
            checkBoxVS2008.Text = Resources.VS2008;
            checkBoxVS2010.Text = Resources.VS2010;
            foreach (ide_scout.Installations version in Enum.GetValues(typeof(ide_scout.Installations)))
            {
                versionBoxes[(int)version].Enabled = options.InstalledVersions.Contains(version.ToString());
                versionBoxes[(int)version].Checked = !options.IsInstall && options.UsersChoice.Contains(version.ToString());
            }
            buttonBack.Text = Resources.BackButtonText;
            buttonNext.Text = Resources.NextButtonText;
            buttonCancel.Text = Resources.CancelButtonText;
        }

        /// <summary>
        /// Stores the checked tags as UsersChoice, in the form of CheckEnvironment's result
        /// ("vs80;vs100;"), and goes on: to Page3B first when installing without an optional tool.
        /// With none checked it says so and stays.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            string choice = "";
            foreach (ide_scout.Installations version in Enum.GetValues(typeof(ide_scout.Installations)))
            {
                if (versionBoxes[(int)version].Checked)
                {
                    choice += version + ";";
                }
            }
            if (choice == "")
            {
                MessageBox.Show(options.IsInstall ? Resources.NoVersionsSelected : Resources.NoVersionsSelectedUninstall, Resources.VSPluginSetupTitle);
                return;
            }

            options.UsersChoice = choice;
            if (options.IsInstall && !(ide_scout.IsGDBInstalled() && ide_scout.IsCSMakeInstalled()))
            {
                options.ShowPage(this, options.Page3B ?? new Page3B(options));
            }
            else
            {
                options.ShowPage(this, options.Page3 ?? new Page3(options));
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            options.ConfirmCancel(this);
        }
    }
}
