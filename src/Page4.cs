using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security;
using System.Windows.Forms;

namespace vsplugin_setup
{
    public partial class Page4 : Form {
        private GUIOptions options;

        public Page4(GUIOptions options) {
            InitializeComponent();
            this.options = options;
            options.Page4 = this;
            SetupPage();
        }

        /// <summary>
        /// Sets the texts of the mode; the buttons stay disabled while the work runs.
        /// </summary>
        private void SetupPage()
        {
            this.Text = Resources.VSPluginSetupTitle;
            labelTitle.Text = options.IsInstall ? Resources.InstallingVSPlugin : Resources.UninstallingVSPlugin;
            labelPleaseWait.Text = options.IsInstall ? Resources.PleaseWait : Resources.PleaseWaitUninstall;
            buttonBack.Text = Resources.BackButtonText;
            buttonNext.Text = Resources.NextButtonText;
            buttonCancel.Text = Resources.CancelButtonText;
        }

        /// <summary>
        /// Shows a step on the progress bar and in the status label.
        /// </summary>
        public void UpdateProgress(int percentComplete, string message)
        {
            progressBar1.Value = percentComplete;
            labelStatus.Text = message;
        }

        private void Page4_Shown(object sender, EventArgs e)
        {
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Works through UsersChoice: for each version a plugin step and a wizards step, after the
        /// check for the package file when installing. The result is false when that file is
        /// missing, and then nothing is written.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            bool install = options.IsInstall;
            string[] pluginSteps = install
                ? new string[] { Resources.InstallingPlugin2005, Resources.InstallingPlugin2008, Resources.InstallingPlugin2010 }
                : new string[] { Resources.RemovingPlugin2005, Resources.RemovingPlugin2008, Resources.RemovingPlugin2010 };
            string[] wizardSteps = install
                ? new string[] { Resources.SettingUpWizards2005, Resources.SettingUpWizards2008, Resources.SettingUpWizards2010 }
                : new string[] { Resources.RemovingWizards2005, Resources.RemovingWizards2008, Resources.RemovingWizards2010 };
            ide_scout scout = new ide_scout();
            List<ide_scout.Installations> versions = options.ChosenVersions();
            int steps = 2 * versions.Count + (install ? 1 : 0);
            int done = 0;

            if (install)
            {
                backgroundWorker1.ReportProgress(0, Resources.VerifyingBrewMPInstall);
                if (!File.Exists(scout.GetPackagePath()))
                {
                    e.Result = false;
                    return;
                }
                done = 1;
            }
            foreach (ide_scout.Installations version in versions)
            {
                backgroundWorker1.ReportProgress(done * 100 / steps, pluginSteps[(int)version]);
                scout.SetPlugin(version.ToString(), install);
                done++;
                backgroundWorker1.ReportProgress(done * 100 / steps, wizardSteps[(int)version]);
                scout.SetWizards(version.ToString(), install);
                done++;
            }
            e.Result = true;
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            UpdateProgress(e.ProgressPercentage, (string)e.UserState);
        }

        /// <summary>
        /// Opens Page5 when all is done, or Page5B when the package file is missing. After a
        /// failure the wizard ends with no completion shown; missing rights to the registry is the
        /// failure to expect.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                bool noRights = e.Error is UnauthorizedAccessException || e.Error is SecurityException;
                MessageBox.Show(noRights ? Resources.InsufficientPrivs : e.Error.Message, Resources.VSPluginSetupTitle);
                options.Cancel(this);
            }
            else if (!(bool)e.Result)
            {
                options.Cancelled = true;
                options.ShowPage(this, new Page5B(options));
            }
            else
            {
                options.ShowPage(this, options.Page5 ?? new Page5(options));
            }
        }
    }
}
