// Stand-in for TuningLibrary.BL: the maker's library can't be had, so this holds only the member
// that DeviceManager.WPF calls.
using System;
using System.Configuration;
using System.IO;

namespace TuningLibrary.BL.Methods
{
    public class ConfigurationMethods
    {
        /// <summary>
        /// The appSettings key that names the log file TuningFactory.LogError writes to.
        /// </summary>
        public const string LogFileSetting = "LogFile";

        /// <summary>
        /// Adds the shared settings that the library reads, only where a key is absent, so an
        /// existing value is kept. The caller saves the configuration.
        /// </summary>
        public static void CreateSharedSettings(Configuration configuration, string applicationName)
        {
            if (configuration.AppSettings.Settings[LogFileSetting] == null)
            {
                configuration.AppSettings.Settings.Add(LogFileSetting, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, applicationName + ".log"));
            }
        }
    }
}
