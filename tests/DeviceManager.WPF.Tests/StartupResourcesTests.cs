/*
 * Confirms the assembly holding DeviceMethods embeds its configuration file and the
 * TuningLibrary.BL.dll library as manifest resources under these exact names.
 */
using DeviceManager.WPF.Methods;
using Xunit;

namespace DeviceManager.WPF.Tests
{
    public class StartupResourcesTests
    {
        [Fact]
        public void Program_EmbedsItsConfigurationAndTuningLibrary()
        {
            string[] names = typeof(DeviceMethods).Assembly.GetManifestResourceNames();
            Assert.Contains("DeviceManager.WPF.exe.config", names);
            Assert.Contains("TuningLibrary.BL.dll", names);
        }
    }
}
