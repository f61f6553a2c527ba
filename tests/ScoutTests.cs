/*
 * Checks which registered Visual Studio versions CheckEnvironment accepts, using a test registry
 * that is reset before each test.
 */
using Xunit;

namespace vsplugin_setup.Tests
{
    public class ScoutTests
    {
        public ScoutTests()
        {
            TestRegistry.Reset();
        }

        [Fact]
        public void CheckEnvironment_needs_TemplateDirs_and_an_existing_InstallDir()
        {
            TestRegistry.AddVersion("8.0", true, true);
            TestRegistry.AddVersion("9.0", true, false);
            TestRegistry.AddVersion("10.0", false, true);
            // Only 8.0 has both flags set.
            Assert.Equal("vs80;", new ide_scout().CheckEnvironment());
        }
    }
}
