// Stand-in for TuningLibrary.BL: the maker's library can't be had, so this holds only the member
// that DeviceManager.WPF calls.
using System;
using System.Configuration;
using System.IO;
using TuningLibrary.BL.Methods;

namespace TuningLibrary.BL.Factories.Tuning
{
    public class TuningFactory
    {
        /// <summary>
        /// Appends one line, a timestamp and the message, to the log file that the shared setting
        /// names, or to TuningLibrary.log in the application's folder while that setting is absent.
        /// </summary>
        public static void LogError(string message)
        {
            string logFile = ConfigurationManager.AppSettings[ConfigurationMethods.LogFileSetting]
                ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TuningLibrary.log");
            File.AppendAllText(logFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }
    }
}
