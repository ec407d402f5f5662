/*
 * Runs one per-user collection pass: Run starts logging and checks the license, reads which
 * modules are enabled from the registry, then passes that table to
 * EndpointInsightsData.CollectData. The steps must run in this order, because each later step logs
 * through Logger and collection reads the table that configuration fills. A failure at any step
 * ends the run with the EXCEPTION status, and only a run that passes all three returns SUCCESS.
 * When no license is found, the logging step also deletes each module's WMI instances and writes a
 * disabled status instance for each module before the run stops.
 */
using Obvilix.Agent.EndpointInsights.WmiUtilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Obvilix.EndpointInsights.Agent.User
{
    /// <summary>
    /// Per-user agent entry point. It runs under the signed-in user and reports through the
    /// ObvilixAgent_User WMI namespace. Every failure path returns EXCEPTION rather than throwing,
    /// so the host only ever sees a status value.
    /// </summary>
    public class ObvilixEndpointInsightsAgentUser : Obvilix.Core.Agent.User.IObvilixUserAgent
    {
        #region Asynchronous Methods

        /// <summary>
        /// A single dictionary is created here and passed through configuration and then
        /// collection, so CollectData receives the values InitializeConfiguration wrote into it.
        /// </summary>
        public async Task<Obvilix.Core.Agent.User.TUserAgentAssemblyStatus> Run()
        {
            Dictionary<EndpointInsightsUserModuleType, bool> modulesConfigCheck = new Dictionary<EndpointInsightsUserModuleType, bool>();

            // Only the 12 sentinel stops the run here; the other return value, 0, falls through to
            // configuration.
            if (InitializeLogging() == 12)
            {
                //---------------------------------------------------------------------
                // Logger is stopped in this case due to no license.  This will output a log. (status -- > agent exception + log)
                return Obvilix.Core.Agent.User.TUserAgentAssemblyStatus.TUserAgentAssemblyStatus_EXCEPTION;
            }

            if (!InitializeConfiguration(modulesConfigCheck))
            {
                //---------------------------------------------------------------------
                // The agent will exit in this case either due to registry config or extraneous circumstances.  This will output a log. (status -- > agent exception + log)
                return Obvilix.Core.Agent.User.TUserAgentAssemblyStatus.TUserAgentAssemblyStatus_EXCEPTION;
            }

            if (!EndpointInsightsData.CollectData(modulesConfigCheck))
            {
                //---------------------------------------------------------------------
                // The Agent instance was unable to collect data for one or more modules.  This will output a log. (status -- > agent exception + log)
                return Obvilix.Core.Agent.User.TUserAgentAssemblyStatus.TUserAgentAssemblyStatus_EXCEPTION;
            }

            //---------------------------------------------------------------------
            // Reporting is always performed and the agent exits natively at this point. (status -- > success)
            return Obvilix.Core.Agent.User.TUserAgentAssemblyStatus.TUserAgentAssemblyStatus_SUCCESS;
        }

        #region Initialization
        /// <summary>
        /// Returns 0 when licensed and 12 when not. The license check comes after Logger.Initialize
        /// so that the check and the cleanup it triggers can write to the log.
        /// </summary>
        private int InitializeLogging()
        {
            //---------------------------------------------------------------------
            // Initialize Logging
            Logger.Initialize(WmiGlobals.ProductName, UserUtils.NamespaceName, false);

            if (!Licensing.ValidEndpointInsightsLicense())
            {
                Logger.AddLine("A valid license was not found", LogType.LogType_ERROR);

                Logger.AddLine("Valid license not found. Clearing " + UserUtils.NamespaceName + " data.", LogType.LogType_INFO);
                // The loop uses enum names rather than values because each name is also the WMI
                // class name for that module; for EI_UserDrive, the class EI_UserDrive under
                // NamespacePath is cleared.
                foreach (string module in Enum.GetNames(typeof(EndpointInsightsUserModuleType)))
                {
                    // clean up wmi objects pertaining to the user agent
                    try
                    {
                        // Separate try blocks mean a failed delete is still followed by the status
                        // write for the same module, and a failure on one module does not stop the
                        // loop.
                        if (WmiOps.WmiClassExists(UserUtils.NamespacePath, module))
                        {
                            WmiOps.DeleteWmiInstances(WmiOps.GetWmiClass(UserUtils.NamespacePath, module));
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, LogType.LogType_ERROR);
                    }

                    try
                    {
                        // A fresh one-entry dictionary is made on each pass. The instance comes
                        // from the shared EI_ESU class, not the module's class, and its Module
                        // property tells the modules apart.
                        Dictionary<string, System.Management.ManagementObject> wmiObject =
                            new Dictionary<string, System.Management.ManagementObject>();

                        wmiObject[module] = WmiOps.GetWmiClass(UserUtils.NamespacePath, UserUtils.EIUserClassName).CreateInstance();
                        wmiObject[module]["Module"] = module;
                        wmiObject[module]["Enabled"] = false.ToString();
                        wmiObject[module]["Error"] = "No valid license found";
                        // WMI datetime properties take DMTF strings, so DateTime.Now is converted
                        // with ManagementDateTimeConverter before it is assigned.
                        wmiObject[module]["LastRunDate"] = System.Management.ManagementDateTimeConverter.ToDmtfDateTime(DateTime.Now);
                        wmiObject[module]["LastUser"] = Logger.CurrentUser;
                        wmiObject[module]["EIVersion"] = Logger.Version;
                        wmiObject[module]["LogFileLocation"] = Logger.LogFile;
                        wmiObject[module].Put();
                    }
                    catch (Exception ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, LogType.LogType_ERROR);
                    }
                }
                // The log is closed here because Run returns immediately on this result and does
                // no further logging.
                Logger.AddLogOutro();
                // 12 would mean an invalid license has been found but is caught in this function now.
                return 12;
            }


            //---------------------------------------------------------------------
            // Logger Verbose Flag Set
            Logger.AddLine("Checking for Verbose logging", LogType.LogType_INFO);

            // Reads the 32-bit view of HKLM. If the EI key is absent, Logger.Verbose keeps its
            // earlier value.
            using (Microsoft.Win32.RegistryKey localmachine = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32))
            {
                if (localmachine != null)
                {
                    using (Microsoft.Win32.RegistryKey hardware = localmachine.OpenSubKey(WmiGlobals.EIRegKey))
                    {
                        if (hardware != null)
                        {
                            // The default is used when the value is missing. A DWORD converts as
                            // nonzero meaning true (1 gives true, 0 gives false), and a string
                            // must read True or False in any letter case.
                            Logger.Verbose = Convert.ToBoolean(hardware.GetValue(WmiGlobals.EIVerboseLoggingRegName, WmiGlobals.EIVerboseLoggingRegDefault));
                        }
                    }
                }
            }

            //---------------------------------------------------------------------
            // Check for cmdln Overrides
            Logger.AddLine("Checking for overrides", LogType.LogType_INFO);
            // This runs after the registry read, so a flag can only turn verbose on, never off.
            // The match ignores case, so "/V" and "-Verbose" both count.
            foreach (string cmdln in Environment.GetCommandLineArgs())
            {
                if (cmdln.ToLower() == "-v" || cmdln.ToLower() == "/v" || cmdln.ToLower() == "-verbose" || cmdln.ToLower() == "/verbose")
                {
                    Logger.Verbose = true;
                    Logger.AddLine("Command-line override: Verbose", LogType.LogType_INFO);
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills modulesConfigCheck in place and returns false only when the modules registry key
        /// cannot be opened; a module with no registry value stays disabled.
        /// </summary>
        private bool InitializeConfiguration(Dictionary<EndpointInsightsUserModuleType, bool> modulesConfigCheck)
        {
            //---------------------------------------------------------------------
            // Check For Module Registry Settings
            Logger.AddLine("Starting Check Module Configuration", LogType.LogType_INFO);

            // Set all modules to default false
            foreach (EndpointInsightsUserModuleType module in Enum.GetValues(typeof(EndpointInsightsUserModuleType)))
            {
                // Setting every member first ensures the dictionary has an entry for each module,
                // even when the registry names none of them.
                modulesConfigCheck[module] = false;
            }

            Logger.AddLine("Loading Modules", LogType.LogType_INFO);
            using (Microsoft.Win32.RegistryKey localmachine = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32))
            {
                if (localmachine != null)
                {
                    using (Microsoft.Win32.RegistryKey hardware = localmachine.OpenSubKey(WmiGlobals.ModulesRegKey))
                    {
                        if (hardware != null)
                        {
                            string[] rvn = hardware.GetValueNames();
                            foreach (EndpointInsightsUserModuleType module in Enum.GetValues(typeof(EndpointInsightsUserModuleType)))
                            {
                                string key = Enum.GetName(typeof(EndpointInsightsUserModuleType), module);
                                // Array Contains compares with case-sensitive equality, so a value
                                // named "ei_userdrive" does not match EI_UserDrive, even though
                                // Windows registry names ignore case.
                                if (rvn.Contains(key))
                                {
                                    // For example, a DWORD of 1 under EI_UserARP gives true and
                                    // logs "Module EI_UserARP will be loaded:True".
                                    modulesConfigCheck[module] = Convert.ToBoolean(hardware.GetValue(key));
                                    Logger.AddLine("Module " + key + " will be loaded:" + modulesConfigCheck[module].ToString(), LogType.LogType_INFO);
                                }
                            }
                        }
                        else
                        {
                            // Run turns this false into the EXCEPTION status, so a missing modules
                            // key stops collection entirely instead of running with every module
                            // disabled.
                            Logger.AddLine("Failed to open Endpoint Insights modules registry key : " +  WmiGlobals.ModulesRegKey, LogType.LogType_ERROR);
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        #endregion

        #endregion

        #region Synchronous Methods

        //---------------------------------------------------------------------
        // EIUSER No Synchronous Methods

        #endregion
    }
}
