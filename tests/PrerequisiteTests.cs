/*
 * Checks the prerequisite page and the running Visual Studio dialog. The first test fakes both
 * optional tools with empty files; its finally block restores the Path variable and deletes the
 * files. The second test opens VSRunningDialog modally once per button and checks the DialogResult
 * each button returns.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static vsplugin_setup.Tests.Wizard;

namespace vsplugin_setup.Tests
{
    public class PrerequisiteTests
    {
        /// <summary>
        /// cs-make.exe stands in the current folder throughout; arm-none-eabi-gdb.exe is first
        /// missing, then found in a folder of the "Path" variable, which IfFileExists joins with
        /// a backslash.
        /// </summary>
        [Fact]
        public void Page3B_names_a_missing_tool_and_is_skipped_when_both_are_found()
        {
            // A fresh folder under temp holds only the fake gdb, which is found only once Path
            // points at the folder.
            string toolFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(toolFolder);
            File.WriteAllText(Path.Combine(toolFolder, ide_scout.GDBExecutable), "");
            // Written with a relative path into the current folder and deleted the same way in
            // finally.
            File.WriteAllText(ide_scout.CSMakeExecutable, "");
            string path = Environment.GetEnvironmentVariable("Path");
            try
            {
                // Each run ends by cancelling on Page3, and Answer(DialogResult.Yes) accepts the
                // confirmation that follows.
                Run(new GUIController("vs90;", true).Start,
                    On("Page1", f => Click(f, "buttonNext")),
                    On("Page2", f =>
                    {
                        Find<CheckBox>(f, "checkBoxVS2008").Checked = true;
                        Click(f, "buttonNext");
                    }),
                    On("Page3B", f =>
                    {
                        // Only gdb is missing, so the label holds its name plus one CRLF.
                        Assert.Equal(ide_scout.GDBExecutable + "\r\n", Find<Label>(f, "labelMissing").Text);
                        Click(f, "buttonNext");
                    }),
                    On("Page3", f => Click(f, "buttonCancel")),
                    Answer(DialogResult.Yes));

                // The /nowhere entry holds no gdb, so the search goes on to toolFolder. With both
                // tools found, Page3B is skipped and Page2 leads straight to Page3.
                Environment.SetEnvironmentVariable("Path", "/nowhere;" + toolFolder);
                Run(new GUIController("vs90;", true).Start,
                    On("Page1", f => Click(f, "buttonNext")),
                    On("Page2", f =>
                    {
                        Find<CheckBox>(f, "checkBoxVS2008").Checked = true;
                        Click(f, "buttonNext");
                    }),
                    On("Page3", f => Click(f, "buttonCancel")),
                    Answer(DialogResult.Yes));
            }
            finally
            {
                // Restores the process-wide Path even when an assertion failed.
                Environment.SetEnvironmentVariable("Path", path);
                File.Delete(ide_scout.CSMakeExecutable);
                Directory.Delete(toolFolder, true);
            }
        }

        [Fact]
        public void VSRunningDialog_names_the_versions_and_ends_with_Retry_or_Cancel()
        {
            foreach (string button in new[] { "buttonRetry", "buttonCancel" })
            {
                DialogResult result = DialogResult.None;
                // Captures ShowDialog's result for each button in turn.
                Run(() => result = new VSRunningDialog("Microsoft Visual Studio 2008\r\n").ShowDialog(),
                    On("VSRunningDialog", f =>
                    {
                        Assert.Equal("Microsoft Visual Studio 2008\r\n", Find<Label>(f, "labelRunningVersions").Text);
                        Click(f, button);
                    }));
                Assert.Equal(button == "buttonRetry" ? DialogResult.Retry : DialogResult.Cancel, result);
            }
        }
    }
}
