/*
 * Drives the setup wizard through the Run helper of Wizard.cs, as a user would. Each test either
 * invokes the program's entry point with command-line arguments or starts a GUIController
 * directly. It then lists, in order, the forms it expects on top, with what to do on each page or
 * message box. Run fails when an expected form never appears. Afterwards the test checks the exit
 * code or the controller's userChoice.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static vsplugin_setup.Tests.Wizard;

namespace vsplugin_setup.Tests
{
    public class WizardTests
    {
        public WizardTests()
        {
            // xUnit builds a new instance for every test, so each test starts with no Visual
            // Studio keys; Reset also fails unless MONO_REGISTRY_PATH is set.
            TestRegistry.Reset();
        }

        [Fact]
        public void Install_walks_to_Page3_and_Back_keeps_the_check()
        {
            // Only 9.0 is present, with templates and an existing InstallDir, and the Page2
            // asserts below expect just the 2008 box to be enabled.
            TestRegistry.AddVersion("9.0", true, true);
            object exit = null;
            // Main's return value comes back boxed, so the check against 0 further down compares
            // it as an object.
            Run(() => exit = typeof(GUIController).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "install" } }),
                On("Page1", f =>
                {
                    Assert.False(Find<Button>(f, "buttonBack").Enabled);
                    Click(f, "buttonNext");
                }),
                On("Page2", f =>
                {
                    Assert.False(Find<CheckBox>(f, "checkBoxVS2005").Enabled);
                    Assert.True(Find<CheckBox>(f, "checkBoxVS2008").Enabled);
                    Assert.False(Find<CheckBox>(f, "checkBoxVS2010").Enabled);
                    Find<CheckBox>(f, "checkBoxVS2008").Checked = true;
                    Click(f, "buttonNext");
                }),
                On("Page3B", f => Click(f, "buttonNext")),
                On("Page3", f =>
                {
                    // Back from Page3 passes through Page3B again before reaching Page2, which is
                    // why Page3B appears twice in the steps.
                    Assert.EndsWith("\r\nVisual Studio 2008", Find<Label>(f, "labelSelected").Text);
                    Click(f, "buttonBack");
                }),
                On("Page3B", f => Click(f, "buttonBack")),
                On("Page2", f =>
                {
                    Assert.True(Find<CheckBox>(f, "checkBoxVS2008").Checked);
                    Click(f, "buttonCancel");
                }),
                Answer(DialogResult.Yes));
            Assert.Equal(0, exit);
        }

        [Fact]
        public void Next_with_no_version_checked_shows_the_message_and_stays()
        {
            GUIController controller = new GUIController("vs80;vs90;", true);
            Run(controller.Start,
                On("Page1", f => Click(f, "buttonNext")),
                On("Page2", f => Click(f, "buttonNext")),
                Answer(DialogResult.OK),
                On("Page2", f =>
                {
                    Find<CheckBox>(f, "checkBoxVS2005").Checked = true;
                    Find<CheckBox>(f, "checkBoxVS2008").Checked = true;
                    Click(f, "buttonNext");
                }),
                On("Page3B", f => Click(f, "buttonNext")),
                On("Page3", f => Click(f, "buttonCancel")),
                Answer(DialogResult.Yes));
            Assert.Equal("vs80;vs90;", controller.userChoice);
        }

        [Fact]
        public void Cancel_answered_No_stays_and_Yes_ends_the_whole_wizard()
        {
            GUIController controller = new GUIController("vs90;", true);
            Run(controller.Start,
                On("Page1", f => Click(f, "buttonNext")),
                On("Page2", f => Click(f, "buttonCancel")),
                Answer(DialogResult.No),
                On("Page2", f => Click(f, "buttonCancel")),
                Answer(DialogResult.Yes));
            Assert.Null(controller.userChoice);
        }

        [Fact]
        public void Wrong_arguments_show_the_message_and_exit_1()
        {
            object exit = null;
            // With two arguments, the entry point shows a message box that must be answered before
            // Main returns 1.
            Run(() => exit = typeof(GUIController).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "install", "now" } }),
                Answer(DialogResult.OK));
            Assert.Equal(1, exit);
        }
    }
}
