/*
 * Runs the setup wizard: the constructor fills a GUIOptions that every page shares, Start shows
 * Page1 as a modal dialog, and after it closes copies the chosen versions into userChoice.
 */
using System.Windows.Forms;

namespace vsplugin_setup
{
    public class GUIController
    {
        private GUIOptions options;
        private Page1 page1;

        public string userChoice = "";
        private FormStartPosition startPosition;

        public GUIController(string installations, bool install) {
            startPosition = FormStartPosition.CenterScreen;

            options = new GUIOptions();
            options.IsInstall = install;
            options.InstalledVersions = installations;
            if (!options.IsInstall)
            {
                // When uninstalling, the choice starts as the full installed list, e.g.
                // "vs80;vs90;".
                options.UsersChoice = installations;
            }            

            
        }

        public void Start() {
            page1 = new Page1(options);

            page1.StartPosition = startPosition;
            page1.ShowDialog();
            // ShowDialog blocks until Page1 closes, so this reads the final choice.
            userChoice = options.UsersChoice;
        }

        /// <summary>
        /// Shows a step on Page4, which must be open.
        /// </summary>
        public void UpdateProgress(int percentComplete, string message)
        {
            options.Page4.UpdateProgress(percentComplete, message);
        }




    }
}
