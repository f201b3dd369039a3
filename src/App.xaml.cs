/*
 * Starts the WPF application only if two startup checks pass: no other process with the same name
 * is running, and the configuration file exists and has its shared settings written. The
 * constructor first registers a resolver that loads assemblies from embedded manifest resources,
 * then calls ConfigurationChecks. When the config file is absent, ConfigurationChecks restores it
 * from an embedded copy before opening, updating and saving it. Any failure shows a message box
 * and shuts the application down, while ConfigurationChecks logs its own exceptions and reports
 * failure as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TuningLibrary.BL.Factories.Tuning;
using System.Diagnostics;
using System.Configuration;
using System.IO;
using System.Windows;
using System.Reflection;
using TuningLibrary.BL.Methods;

namespace DeviceManager.WPF
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {

        //Check if there is another instance in existance
        public App()
        {
            try
            {
                // The name filter also matches this process, so a count of 2 or more means another
                // copy is already running.
                Process currentProcess = Process.GetCurrentProcess();
                //Get all the current processes with the current processe's name
                Process[] processes = Process.GetProcesses().Where(p => p.ProcessName == currentProcess.ProcessName).ToArray<Process>();
                //Count
                if (processes.Count() > 1)
                {
                    MessageBox.Show("There is another instance of this application already running " +
                                    "If you cannot see the instance running, then please check you processes under the Windows Task Manager. " +
                                    "This instance will now close!", "Warning", MessageBoxButton.OK,
                                    MessageBoxImage.Warning);

                    Current.Shutdown();
                    // Returning here skips the resolver registration and the configuration checks
                    // for the instance that is closing.
                    return;
                }

                // The handler has to be in place before ConfigurationChecks runs, because that
                // method uses TuningLibrary types that may only be loadable from embedded
                // resources.
                AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(OnResolveAssembly);

                if (ConfigurationChecks() == false)
                {
                    MessageBox.Show("An error occured starting your application. Please download te latest version or contact your service provider. Application will now exit!", "Startup failure", MessageBoxButton.OK, MessageBoxImage.Error);
                    Current.Shutdown();
                    return;
                }
            }
            catch
            {
                MessageBox.Show("An error occured starting your application. Please download te latest version or contact your service provider. Application will now exit!", "Startup failure", MessageBoxButton.OK, MessageBoxImage.Error);
                Current.Shutdown();
            }
        }

        /// <summary>
        /// Returns true only when every step completes without an exception; the constructor treats
        /// false as fatal.
        /// </summary>
        public bool ConfigurationChecks()
        {
            bool success = true;
            try
            {
                //Create the config file if it does not aleady exist
                string configFilePath = AppDomain.CurrentDomain.BaseDirectory + "\\" + AppDomain.CurrentDomain.FriendlyName + ".config";

                // The path is the base directory plus the domain's friendly name plus .config, so
                // a friendly name of DeviceManager.WPF.exe gives DeviceManager.WPF.exe.config; an
                // existing file is left as it is.
                if (File.Exists(configFilePath) == false)
                {
                    Assembly _assembly = Assembly.GetExecutingAssembly();

                    String[] resourceNames = _assembly.GetManifestResourceNames();
                    // Manifest resource names carry a namespace prefix, so the first name that
                    // contains the file name is taken instead of requiring an exact match.
                    Stream stream = _assembly.GetManifestResourceStream(Array.FindAll<string>(resourceNames, delegate (string resourceName) { return resourceName.Contains("DeviceManager.WPF.exe.config"); })[0]);

                    if (stream != null)
                    {
                        using (FileStream fs = new FileStream(configFilePath, FileMode.Create, FileAccess.Write))
                        {
                            stream.CopyTo(fs);
                        }
                    }

                }

                // Checked again because nothing is written when no resource stream comes back;
                // throwing sends control to the catch, so the method returns false.
                if (File.Exists(configFilePath) == false)
                {
                    throw new Exception("Configuration file missing!");
                }

                //Open the configuration file
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // The edits made through ConfigurationMethods reach disk only through the Save
                // call below.
                ConfigurationMethods.CreateSharedSettings(configuration, "DeviceManager");

                //Write the changes

                configuration.Save(ConfigurationSaveMode.Modified);
                // Drops the cached appSettings section, so later reads in this process see the
                // values just saved.
                ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);
            }
            catch (Exception ex)
            {
                success = false;
                TuningFactory.LogError("An error occured confirming the application configuration. Error: " + ex.ToString());
            }
            return success;
        }

        /// <summary>
        /// The runtime calls this when it cannot find an assembly; returning null lets the normal
        /// load failure go ahead.
        /// </summary>
        static Assembly OnResolveAssembly(object sender, ResolveEventArgs args)
        {
            try
            {
                //Get the assembly
                Assembly current_assembly = Assembly.GetExecutingAssembly();

                //Get the name
                String embeddedDll = args.Name.Substring(0, args.Name.IndexOf(",")) + ".dll";
                String[] nestedAssemblies = current_assembly.GetManifestResourceNames();

                String resource = null;
                // The first matching resource wins.
                for (int i = 0; i <= nestedAssemblies.Length - 1; i++)
                {
                    if (nestedAssemblies[i].EndsWith(embeddedDll))
                    {
                        resource = nestedAssemblies[i];
                        break;
                    }
                }

                if (!string.IsNullOrWhiteSpace(resource))
                {
                    //Get the file
                    using (Stream stream = current_assembly.GetManifestResourceStream(resource))
                    {
                        // The whole resource is read into memory, and the assembly is loaded from
                        // that byte array.
                        byte[] assemblydata = new byte[stream.Length];
                        stream.Read(assemblydata, 0, assemblydata.Length);
                        return Assembly.Load(assemblydata);
                    }
                }
                return null;
            }
            catch 
            {
                // Any exception produces null, so the runtime reports the assembly as unresolved
                // instead of this handler throwing.
                return null;
            }
        }
    }
}
