using System;
using System.Windows.Forms;

namespace vsplugin_setup
{
    static class Program
    {
        /// <summary>
        /// Takes one argument: install scouts the installed Visual Studio versions, uninstall the
        /// versions where this kit's plugin is registered. Any other arguments exit with 1.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            if (args.Length != 1 || (args[0] != "install" && args[0] != "uninstall"))
            {
                MessageBox.Show(Resources.InvalidCmdLineArgs, Resources.InvalidCmdArgs);
                return 1;
            }

            bool install = args[0] == "install";
            ide_scout scout = new ide_scout();
            string versions = install ? scout.CheckEnvironment() : scout.GetCurrentVersions();
            new GUIController(versions, install).Start();
            return 0;
        }
    }
}
