using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace vsplugin_setup
{
    /// <summary>
    /// State shared by the wizard: GUIController builds one and hands it to Page1, and Page5B takes
    /// one in its constructor. The setters store values without checks, so any holder can change
    /// what later readers see.
    /// </summary>
    public class GUIOptions
    {
        private Page1 page1;
        private Page2 page2;
        private Page3 page3;
        private Page3B page3B;
        private Page4 page4;
        private Page5 page5;
        private Page5B page5B;
        private string installedVersions;
        private string userChoice;

        private bool isInstall;
        private bool isCancelled;

        public GUIOptions()
        {
        }

        public Page1 Page1
        {
            get { return page1; }
            set { page1 = value; }
        }

        public Page2 Page2
        {
            get { return page2; }
            set { page2 = value; }
        }

        public Page3 Page3
        {
            get { return page3; }
            set { page3 = value; }
        }

        public Page3B Page3B
        {
            get { return page3B; }
            set { page3B = value; }
        }

        public Page4 Page4
        {
            get { return page4; }
            set { page4 = value; }
        }

        public Page5 Page5
        {
            get { return page5; }
            set { page5 = value; }
        }

        public Page5B Page5B
        {
            get { return page5B; }
            set { page5B = value; }
        }

        /// <summary>
        /// GUIController fills this from its constructor argument. UsersChoice gets the same string
        /// only when uninstalling.
        /// </summary>
        public string InstalledVersions
        {
            get { return installedVersions; }
            set { installedVersions = value; }
        }

        public string UsersChoice
        {
            get { return userChoice; }
            set { userChoice = value; }
        }

        public bool IsInstall
        {
            get { return isInstall; }
            set { isInstall = value; }
        }

        public bool Cancelled
        {
            get { return isCancelled; }
            set { isCancelled = value; }
        }

        /// <summary>
        /// The versions whose tags UsersChoice holds, in CheckEnvironment's order.
        /// </summary>
        public List<ide_scout.Installations> ChosenVersions()
        {
            List<ide_scout.Installations> chosen = new List<ide_scout.Installations>();
            foreach (ide_scout.Installations version in Enum.GetValues(typeof(ide_scout.Installations)))
            {
                if (userChoice.Contains(version.ToString()))
                {
                    chosen.Add(version);
                }
            }
            return chosen;
        }

        /// <summary>
        /// Shows next as a dialog over current, in the same place. When next ends with OK or the
        /// wizard was cancelled, current closes with the same result; after Back it stays.
        /// </summary>
        public void ShowPage(Form current, Form next)
        {
            next.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = next.ShowDialog(current);
            if (result == DialogResult.OK || isCancelled)
            {
                current.DialogResult = result;
            }
        }

        /// <summary>
        /// Asks whether to quit; Yes cancels the wizard, No leaves page as it is.
        /// </summary>
        public void ConfirmCancel(Form page)
        {
            if (MessageBox.Show(Resources.AreYouSureQuit, Resources.VSPluginSetupTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Cancel(page);
            }
        }

        /// <summary>
        /// Sets Cancelled and closes page; every page beneath it then closes too.
        /// </summary>
        public void Cancel(Form page)
        {
            isCancelled = true;
            page.DialogResult = DialogResult.Cancel;
        }
    }
}
