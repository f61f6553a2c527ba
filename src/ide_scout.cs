using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using System.Diagnostics;
using System.Reflection;


namespace vsplugin_setup 
{
    /// <summary>
    /// Scouts the machine for Visual Studio versions and plugin installations.
    /// </summary>
    public class ide_scout
    {
        /// <summary>
        /// Indexed by Installations values. Only CheckEnvironment allocates it, so CheckRegistry
        /// must not run on its own before that.
        /// </summary>
        private bool[] isInstalled;

        /// <summary>
        /// Names the plugin's subkey under both TemplateDirs and Packages.
        /// </summary>
        private string BREWMP_Guid = "{e2586b45-efd1-4c6e-a5e2-e6eea0dbf7e4}";

        /// <summary>
        /// Names the plugin's subkey under InstalledProducts; its package file is this name with
        /// ".dll".
        /// </summary>
        private string BREWMP_Package = "BREWMPVsPkg";

        /// <summary>
        /// The optional tools' executables that IsGDBInstalled and IsCSMakeInstalled look for.
        /// </summary>
        public const string GDBExecutable = "arm-none-eabi-gdb.exe";
        public const string CSMakeExecutable = "cs-make.exe";

        /// <summary>
        /// Every lookup tries the Wow6432Node path first and falls back to vsKeyPath only when the
        /// key is absent.
        /// </summary>
        private string vs64BitKeyPath = @"SOFTWARE\Wow6432Node\Microsoft\VisualStudio\";
        private string vsKeyPath = @"SOFTWARE\Microsoft\VisualStudio\";

        /// <summary>
        /// These flags are only ever set to true and never reset. On a reused instance,
        /// CheckInstallations also reports versions found by an earlier call.
        /// </summary>
        private bool plugin80 = false;
        private bool plugin90 = false;
        private bool plugin100 = false;        

        /// <summary>
        /// Scouts for versions of Visual Studio that are installed.
        /// </summary>
        /// <returns>Returns a string listing of VS versions found (i.e. "vs80;vs90")</returns>
        public string CheckEnvironment()
        {
            string installations = "";

            // Every version starts as present and CheckRegistry only clears entries, so this
            // allocation has to come before that call.
            isInstalled = new bool[] { true, true, true };

            CheckRegistry();

            // The result is semicolon terminated in fixed order. For example, finding 8.0 and 10.0
            // gives "vs80;vs100;", and finding none gives an empty string.
            if (isInstalled[(int)Installations.vs80])
                installations += "vs80;";

            if (isInstalled[(int)Installations.vs90])
                installations += "vs90;";

            if (isInstalled[(int)Installations.vs100])
                installations += "vs100;";

            return installations;
        }

        /// <summary>
        /// Scouts for versions of Visual Studio where the plugin is installed.
        /// </summary>
        /// <returns>Returns a string listing of VS versions where the plugin is found (i.e. "vs80;vs90")</returns>
        public string CheckInstallations()
        {
            string installations = "";
            // Tags map to registry version keys: vs80 to 8.0, vs90 to 9.0, vs100 to 10.0.
            string[] versions = { "vs80", "vs90", "vs100" };

            foreach (string version in versions)
            {
                string versionNumber = VersionNumber(version);
                RegistryKey registryRoot = Registry.LocalMachine;

                RegistryKey templateNode = registryRoot.OpenSubKey(vs64BitKeyPath + versionNumber + @"\NewProjectTemplates\TemplateDirs");
                if (templateNode == null)
                {
                    templateNode = registryRoot.OpenSubKey(vsKeyPath + versionNumber + @"\NewProjectTemplates\TemplateDirs");
                }

                if (templateNode != null)
                {
                    // The plugin counts as present for a version if either this template entry or
                    // the InstalledProducts entry below exists; one hit is enough.
                    RegistryKey tdir = templateNode.OpenSubKey(BREWMP_Guid);
                    if (tdir != null)
                    {
                        //Version is installed
                        if (version == "vs80")
                        {
                            plugin80 = true;
                        }
                        else if (version == "vs90")
                        {
                            plugin90 = true;
                        } else if (version == "vs100")
                        {
                            plugin100 = true;
                        }
                    }


                }

                RegistryKey vsNode = registryRoot.OpenSubKey(vs64BitKeyPath + versionNumber);
                if (vsNode == null)
                {
                    vsNode = registryRoot.OpenSubKey(vsKeyPath + versionNumber);
                }
                if (vsNode != null)
                {
                    RegistryKey allProducts = vsNode.OpenSubKey("InstalledProducts");

                    if (allProducts != null)
                    {
                        RegistryKey brewmpPlugin = allProducts.OpenSubKey(BREWMP_Package);
                        if (brewmpPlugin != null)
                        {
                            // Found the plugin as an installed product...

                            //Version is installed
                            if (version == "vs80")
                            {
                                plugin80 = true;
                            }
                            else if (version == "vs90")
                            {
                                plugin90 = true;
                            }
                            else if (version == "vs100")
                            {
                                plugin100 = true;
                            }
                        }
                    }
                }
            }

            // Same tag format and order as CheckEnvironment.
            if (plugin80)
                installations += "vs80;";
            if (plugin90)
                installations += "vs90;";
            if (plugin100)
                installations += "vs100;";

            return installations;
        }

        /// <summary>
        /// Maps a tag to its registry version key: vs80 to 8.0, vs90 to 9.0, vs100 to 10.0.
        /// </summary>
        private static string VersionNumber(string version)
        {
            if (version == "vs80")
            {
                return "8.0";
            }
            if (version == "vs90")
            {
                return "9.0";
            }
            if (version == "vs100")
            {
                return "10.0";
            }
            return "";
        }

        /// <summary>
        /// Opens the version's key for writing, found as the lookups here find it: the
        /// Wow6432Node path first, then the plain one.
        /// </summary>
        private RegistryKey OpenVersionKey(string version)
        {
            RegistryKey vsNode = Registry.LocalMachine.OpenSubKey(vs64BitKeyPath + VersionNumber(version), true);
            if (vsNode == null)
            {
                vsNode = Registry.LocalMachine.OpenSubKey(vsKeyPath + VersionNumber(version), true);
            }
            return vsNode;
        }

        /// <summary>
        /// Gets the full path of the plugin's package file, in the folder of the running executable.
        /// </summary>
        public string GetPackagePath()
        {
            string exLocation = Assembly.GetExecutingAssembly().Location;
            return Path.Combine(Path.GetDirectoryName(exLocation), BREWMP_Package + ".dll");
        }

        /// <summary>
        /// Registers the package for the version (Packages with its CodeBase, and InstalledProducts),
        /// or removes both when install is false. A key already gone is no error.
        /// </summary>
        public void SetPlugin(string version, bool install)
        {
            RegistryKey vsNode = OpenVersionKey(version);
            if (install)
            {
                vsNode.CreateSubKey(@"Packages\" + BREWMP_Guid).SetValue("CodeBase", GetPackagePath());
                vsNode.CreateSubKey(@"InstalledProducts\" + BREWMP_Package);
            }
            else
            {
                vsNode.DeleteSubKeyTree(@"Packages\" + BREWMP_Guid, false);
                vsNode.DeleteSubKeyTree(@"InstalledProducts\" + BREWMP_Package, false);
            }
        }

        /// <summary>
        /// Registers the plugin's wizards under TemplateDirs for the version, or removes them when
        /// install is false.
        /// </summary>
        public void SetWizards(string version, bool install)
        {
            RegistryKey vsNode = OpenVersionKey(version);
            if (install)
            {
                vsNode.CreateSubKey(@"NewProjectTemplates\TemplateDirs\" + BREWMP_Guid);
            }
            else
            {
                vsNode.DeleteSubKeyTree(@"NewProjectTemplates\TemplateDirs\" + BREWMP_Guid, false);
            }
        }

        /// <summary>
        /// Scouts for versions of Visual Studio that are installed.
        /// </summary>
        public void CheckRegistry()
        {
            // A version is marked missing when its TemplateDirs key is absent or its InstallDir is
            // not an existing directory.
            RegistryKey registryRoot = Registry.LocalMachine;
            RegistryKey templateNode = registryRoot.OpenSubKey(vs64BitKeyPath + "8.0" + @"\NewProjectTemplates\TemplateDirs");

            if(templateNode == null)
            {
                templateNode = registryRoot.OpenSubKey(vsKeyPath + "8.0" + @"\NewProjectTemplates\TemplateDirs");
            }

            // If Visual Studio 8.0 is not installed on this machine
            if (templateNode == null)
            {
                isInstalled[(int)Installations.vs80] = false;
            }
            else
            {
                // TemplateDirs was found beneath this version key using the same path order, so
                // the key itself is found here too.
                RegistryKey vsNode = registryRoot.OpenSubKey(vs64BitKeyPath + "8.0");
                if (vsNode == null)
                {
                    vsNode = registryRoot.OpenSubKey(vsKeyPath + "8.0");
                }
                // Directory.Exists returns false for a null path, so a missing InstallDir value
                // also marks the version missing.
                string path = (string)vsNode.GetValue("InstallDir");
                
                /* Check if the vsNode path exists */
                if (!Directory.Exists(path))
                {
                    isInstalled[(int)Installations.vs80] = false;
                }
            }

            templateNode = registryRoot.OpenSubKey(vs64BitKeyPath + "9.0" + @"\NewProjectTemplates\TemplateDirs");

            if (templateNode == null)
            {
                templateNode = registryRoot.OpenSubKey(vsKeyPath + "9.0" + @"\NewProjectTemplates\TemplateDirs");
            }

            if (templateNode == null)
            {
                isInstalled[(int)Installations.vs90] = false;
            }
            else
            {
                RegistryKey vsNode = registryRoot.OpenSubKey(vs64BitKeyPath + "9.0");
                if (vsNode == null)
                {
                    vsNode = registryRoot.OpenSubKey(vsKeyPath + "9.0");
                }
                string path = (string)vsNode.GetValue("InstallDir");

                /* Check if the vsNode path exists */
                if (!Directory.Exists(path))
                {
                    isInstalled[(int)Installations.vs90] = false;
                }
            }


            templateNode = registryRoot.OpenSubKey(vs64BitKeyPath + "10.0" + @"\NewProjectTemplates\TemplateDirs");

            if (templateNode == null)
            {
                templateNode = registryRoot.OpenSubKey(vsKeyPath + "10.0" + @"\NewProjectTemplates\TemplateDirs");
            }
            
            if (templateNode == null)
            {
                isInstalled[(int)Installations.vs100] = false;
            }
            else
            {
                RegistryKey vsNode = registryRoot.OpenSubKey(vs64BitKeyPath + "10.0");
                if (vsNode == null)
                {
                    vsNode = registryRoot.OpenSubKey(vsKeyPath + "10.0");
                }
                string path = (string)vsNode.GetValue("InstallDir");

                /* Check if the vsNode path exists */
                if (!Directory.Exists(path))
                {
                    isInstalled[(int)Installations.vs100] = false;
                }
            }
        }

        /// <summary>
        /// Values are the indexes into isInstalled and must stay within 0..2 to match its length.
        /// </summary>
        public enum Installations
        {
            vs80 = 0,
            vs90 = 1,
            vs100 = 2,
        }

        /// <summary>
        /// Gets a list of the versions where the plugin was installed.
        /// </summary>
        /// <returns>A string listing the Visual Studio versions where the plugin was installed.</returns>
        public string GetCurrentVersions()
        {
            // Only versions found by CheckInstallations are checked further. The result lists
            // those whose package is registered from this install root.
            string plugins = CheckInstallations();
            string versions = "";
            string plugInstallDirPath = "";
            /* Get this plugin's install location
             * (i.e. where this plugin's assembly file is located) */
            string exLocation = Assembly.GetExecutingAssembly().Location;
            // The root is the executable's path up to the last "\extras", upper-cased for a
            // case-insensitive prefix test. For example, "C:\Kit\extras\vs_plugin_setup\setup.exe"
            // gives "C:\KIT". If the path holds no "\extras", LastIndexOf returns -1 and Substring
            // throws.
            plugInstallDirPath = exLocation.Substring(0, exLocation.LastIndexOf(@"\extras")).ToUpper();

            /* Check if Visual Studio 2005 is registered to the current directory */
            if (plugins.Contains("vs80"))
            {
                RegistryKey registryRoot = Registry.LocalMachine;
                RegistryKey vsNode = registryRoot.OpenSubKey(vs64BitKeyPath + "8.0");

                if (vsNode == null)
                {
                    vsNode = registryRoot.OpenSubKey(vsKeyPath + "8.0");
                }

                // A version counts as current only when the package's CodeBase starts with that
                // root, so a plugin registered from another location is left out.
                RegistryKey currentCodeBase = vsNode.OpenSubKey(@"Packages\" + BREWMP_Guid);

                /* If 2005's registry points to the current directory, add it to current versions */
                if (currentCodeBase != null &&
                    currentCodeBase.GetValue("CodeBase").ToString().ToUpper().StartsWith(plugInstallDirPath))
                {
                    versions += "vs80;";
                }
            }
            /* Check if Visual Studio 2008 is registered to the current directory */
            if (plugins.Contains("vs90"))
            {
                RegistryKey registryRoot = Registry.LocalMachine;
                RegistryKey vsNode = registryRoot.OpenSubKey(vs64BitKeyPath + "9.0");

                if (vsNode == null)
                {
                    vsNode = registryRoot.OpenSubKey(vsKeyPath + "9.0");
                }

                RegistryKey currentCodeBase = vsNode.OpenSubKey(@"Packages\" + BREWMP_Guid);

                /* If 2008's registry points to the current directory, add it to current versions */
                if (currentCodeBase != null &&
                    currentCodeBase.GetValue("CodeBase").ToString().ToUpper().StartsWith(plugInstallDirPath))
                {
                    versions += "vs90;";
                }
            }
            /* Check if Visual Studio 2010 is registered to the current directory */
            if (plugins.Contains("vs100"))
            {
                RegistryKey registryRoot = Registry.LocalMachine;
                RegistryKey vsNode = registryRoot.OpenSubKey(vs64BitKeyPath + "10.0");

                if (vsNode == null)
                {
                    vsNode = registryRoot.OpenSubKey(vsKeyPath + "10.0");
                }

                RegistryKey currentCodeBase = vsNode.OpenSubKey(@"Packages\" + BREWMP_Guid);

                /* If 2010's registry points to the current directory, add it to current versions */
                if (currentCodeBase != null &&
                    currentCodeBase.GetValue("CodeBase").ToString().ToUpper().StartsWith(plugInstallDirPath))
                {
                    versions += "vs100;";
                }
            }
            return versions;
        }
        /// <summary>
        /// Checks whether the given file exists in the current directory or in a directory of the
        /// process, user or machine PATH.
        /// </summary>
        /// <param name="file">The file name to look for.</param>
        /// <returns>True if the file was found, false otherwise.</returns>
        public static bool IfFileExists(string file)
        {
            // First, check the current directory
            if (File.Exists(file))
            {
                // A relative name resolves against the current directory, so a hit here wins over
                // every PATH entry.
                return true;
            }

            /* Get process, user, and computer Windows PATH variables */
            string processPath = Environment.GetEnvironmentVariable("Path", EnvironmentVariableTarget.Process);
            // The process PATH is fixed when the process starts. Reading the user and machine
            // values as well picks up entries written to the registry since then. The search order
            // is process, user, machine, and the first hit returns.
            string userPath = Environment.GetEnvironmentVariable("Path", EnvironmentVariableTarget.User);
            string machinePath = Environment.GetEnvironmentVariable("Path", EnvironmentVariableTarget.Machine);

            /* If the process path exists, add its paths to a string array */
            if (processPath != null)
            {
                string[] paths = processPath.Split(';');
                foreach (string aPath in paths)
                {
                    /* For every file, check it's file path with the file name appended */
                    string filePath = aPath;
                    // A separator is added only when missing, so "C:\Tools" and "C:\Tools\" both
                    // give "C:\Tools\cs-make.exe". An empty entry becomes "\", the root of the
                    // current drive.
                    if (!filePath.EndsWith(@"\"))
                    {
                        filePath += @"\";
                    }
                    if (File.Exists(filePath + file))
                    {
                        return true;
                    }
                }
            }
            /* If the user path exists, add its paths to a string array */
            if (userPath != null)
            {
                string[] paths = userPath.Split(';');
                foreach (string aPath in paths)
                {
                    /* For every file, check it's file path with the file name appended */
                    string filePath = aPath;
                    if (!filePath.EndsWith(@"\"))
                    {
                        filePath += @"\";
                    }
                    if (File.Exists(filePath + file))
                    {
                        return true;
                    }
                }
            }
            /* If the machine path exists, add its paths to a string array */
            if (machinePath != null)
            {
                string[] paths = machinePath.Split(';');
                foreach (string aPath in paths)
                {
                    /* For every file, check it's file path with the file name appended */
                    string filePath = aPath;
                    if (!filePath.EndsWith(@"\"))
                    {
                        filePath += @"\";
                    }
                    if (File.Exists(filePath + file))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks for the existance of the GDB executable in either the current working directory or in the system PATH.
        /// </summary>
        /// <returns> True if it does exist, false otherwise.</returns>
        public static bool IsGDBInstalled()
        {
            return IfFileExists(GDBExecutable);
        }

        /// <summary>
        /// Checks for the existance of the CSMake executable in either the current working directory or in the system PATH.
        /// </summary>
        /// <returns> True if it does exist, false otherwise.</returns>
        public static bool IsCSMakeInstalled()
        {
            return IfFileExists(CSMakeExecutable);
        }

        /// <summary>
        /// Checks if the given Visual Studio version is running.
        /// </summary>
        /// <param name="version">String representation of Visual Studio version (i.e. "vs80").</param>
        /// <returns>True if it is running, false otherwise or if the version string is invalid.</returns>
        public static bool IsVSRunning(string version)
        {
            // Accepts the same tags as CheckInstallations. Any other string returns false without
            // scanning processes.
            string versionName = "";
            if (version == "vs80")
            {
                versionName = Resources.MSVS2005;
            }
            else if (version == "vs90")
            {
                versionName = Resources.MSVS2008;
            }
            else if (version == "vs100")
            {
                versionName = Resources.MSVS2010;
            }
            else
            {
                return false;
            }

            /* Iterate through all processes */
            Process[] list = Process.GetProcesses();
            // The scan stops at the first matching process.
            foreach (Process process in list)
            {
                /* If the process is devenv (i.e. Visual Studio)
                 * and the FileDescription (which holds Visual Studio's version)
                 * matches the passed parameter, return true.
                 */
                if (process.ProcessName.ToUpper() == Resources.Devenv.ToUpper() &&
                    process.MainModule.FileVersionInfo.FileDescription.ToUpper() == versionName.ToUpper())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
