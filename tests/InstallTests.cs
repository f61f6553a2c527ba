/*
 * Drives the install and uninstall wizard end to end against a test registry. Each test scripts
 * the pages through Run with one On handler per form, clicks through them, and then checks what
 * was written using both ide_scout and the kit assembly's own scout.
 */
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static vsplugin_setup.Tests.Wizard;

namespace vsplugin_setup.Tests
{
    public class InstallTests
    {
        public InstallTests()
        {
            // Each test starts from a reset registry holding 8.0 and 9.0 with both flags set, so
            // both versions pass CheckEnvironment.
            TestRegistry.Reset();
            TestRegistry.AddVersion("8.0", true, true);
            TestRegistry.AddVersion("9.0", true, true);
        }

        [Fact]
        public void Install_from_the_kit_registers_the_chosen_version_alone()
        {
            Assembly kit = Kit.Load();
            object exit = null;
            // Invokes the real entry point with the single install argument, and exit captures the
            // value Main returns.
            Run(() => exit = kit.EntryPoint.Invoke(null, new object[] { new[] { "install" } }),
                On("Page1", f => Click(f, "buttonNext")),
                On("Page2", f =>
                {
                    // Only 2008 is ticked, so DoWork plans 2 * 1 + 1 = 3 steps: the package check,
                    // the plugin and the wizards.
                    Find<CheckBox>(f, "checkBoxVS2008").Checked = true;
                    Click(f, "buttonNext");
                }),
                On("Page3B", f => Click(f, "buttonNext")),
                On("Page3", f => Click(f, "buttonNext")),
                On("Page5", f =>
                {
                    // Page4 is still open under Page5, and its last report was the wizards step,
                    // made at done = 2, so the bar shows 2 * 100 / 3 = 66.
                    Assert.Equal("Setting up the wizards for Visual Studio 2008...", Find<Label>(Open("Page4"), "labelStatus").Text);
                    Assert.Equal(2 * 100 / 3, Find<ProgressBar>(Open("Page4"), "progressBar1").Value);
                    Click(f, "buttonFinish");
                }));
            Assert.Equal(0, exit);
            // Only vs90 is registered, so the unticked 8.0 stayed untouched.
            Assert.Equal("vs90;", new ide_scout().CheckInstallations());
            Assert.Equal("vs90;", Kit.Scout(kit, "GetCurrentVersions"));
        }

        [Fact]
        public void Uninstall_from_the_kit_removes_the_keys()
        {
            Assembly kit = Kit.Load();
            // Registers 9.0 through the kit's scout beforehand, so uninstall finds vs90 as a
            // current version and Page2 ticks 2008 by itself.
            Kit.Scout(kit, "SetPlugin", "vs90", true);
            Kit.Scout(kit, "SetWizards", "vs90", true);
            Run(() => kit.EntryPoint.Invoke(null, new object[] { new[] { "uninstall" } }),
                On("Page1", f => Click(f, "buttonNext")),
                On("Page2", f =>
                {
                    Assert.True(Find<CheckBox>(f, "checkBoxVS2008").Checked);
                    Click(f, "buttonNext");
                }),
                On("Page3", f => Click(f, "buttonNext")),
                On("Page5", f => Click(f, "buttonFinish")));
            Assert.Equal("", new ide_scout().CheckInstallations());
            // The 9.0 package key itself must be gone, not just left out of the CheckInstallations
            // result.
            Assert.Null(Registry.LocalMachine.OpenSubKey(TestRegistry.VSKey + @"9.0\Packages\{e2586b45-efd1-4c6e-a5e2-e6eea0dbf7e4}"));
        }

        /// <summary>
        /// The test's own executable has no package file beside it.
        /// </summary>
        [Fact]
        public void Missing_package_file_ends_on_Page5B_with_nothing_written()
        {
            // Versions are passed straight to the controller, so this test does not go through
            // Main or scout the registry.
            GUIController controller = new GUIController("vs80;vs90;", true);
            Run(controller.Start,
                On("Page1", f => Click(f, "buttonNext")),
                On("Page2", f =>
                {
                    Find<CheckBox>(f, "checkBoxVS2008").Checked = true;
                    Click(f, "buttonNext");
                }),
                On("Page3B", f => Click(f, "buttonNext")),
                On("Page3", f => Click(f, "buttonNext")),
                On("Page5B", f =>
                {
                    // Calls UpdateProgress on the controller and checks that it still reaches
                    // Page4's bar and label after the early return.
                    controller.UpdateProgress(40, "step");
                    Assert.Equal(40, Find<ProgressBar>(Open("Page4"), "progressBar1").Value);
                    Assert.Equal("step", Find<Label>(Open("Page4"), "labelStatus").Text);
                    Click(f, "buttonFinish");
                }));
            Assert.Equal("", new ide_scout().CheckInstallations());
            // Not even the 9.0 Packages key exists, since DoWork returned before any SetPlugin
            // call.
            Assert.Null(Registry.LocalMachine.OpenSubKey(TestRegistry.VSKey + @"9.0\Packages"));
        }
    }
}
