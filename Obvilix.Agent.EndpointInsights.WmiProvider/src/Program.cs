using System;
using System.Linq;
using Microsoft.Win32;
using System.Reflection;
using Obvilix.Agent.EndpointInsights.WmiUtilities;
using System.Management;
using Obvilix.EndpointInsights.Agent.User;
using System.Collections.Generic;
using System.Security.Principal;
using System.IO;
using System.Configuration.Install;

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    class Program
    {
        public static Dictionary<string, string> EI_Objects = new Dictionary<string, string> {
            {"Module", "" },
            {"Enabled", "" },
            {"Error", "" },
            {"LastRunDate", "" },
            {"LastUser", "" },
            {"EIVersion", "" },
            {"License", "" },
            {"LogFileLocation", "" }
        };

        public static int Main()
        {
            // Initialize the logfile
            Logger.Initialize(WmiGlobals.ProductName, ComputerUtils.NamespaceName, false);

            // Reset flag
            bool isVerbose = false;
            string ServiceName = string.Empty;
            string result = string.Empty;

            // Read Registry for module settings
            try
            {
                // Get a list of enumerated modules:
                foreach (EndpointInsightsModuleType module in Enum.GetValues(typeof(EndpointInsightsModuleType)))
                {
                    // Default to false after reading each config instance:
                    ComputerUtils.modulesConfigCheck[module] = false;
                }

                // Begin reading registry for the module config settings:
                using (RegistryKey rootKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                {
                    if (rootKey != null)
                    {
                        using (RegistryKey eiKey = rootKey.OpenSubKey(WmiGlobals.EIRegKey))
                        {
                            if (eiKey != null)
                            {
                                // A missing value keeps the false default. The command-line
                                // switches below can only turn verbose on, never off.
                                isVerbose = Convert.ToBoolean(eiKey.GetValue(WmiGlobals.EIVerboseLoggingRegName, isVerbose));

                                // The well-known lists are loaded only for the component that uses
                                // them, and Logger.Component has to be set before Main is called.
                                if (Logger.Component == "EI_LocalUser")
                                {
                                    try
                                    {
                                        string[] WellKnownUsersFromRegistry = null;
                                        try
                                        {
                                            WellKnownUsersFromRegistry = (string[])eiKey.GetValue(ComputerUtils.WellKnownUsersRegName);
                                        }
                                        catch
                                        {
                                        }
                                        // A missing value, or one that is not a multi-string,
                                        // gives an empty list instead of null. The outer catch
                                        // only logs, so the list assignment is skipped if
                                        // something else fails.
                                        WellKnownUsersFromRegistry = WellKnownUsersFromRegistry == null ? new string[] { } : WellKnownUsersFromRegistry;
                                        ComputerUtils.WellKnownUserAccounts = new List<string>(WellKnownUsersFromRegistry);
                                        Logger.AddLine("Loaded " + ComputerUtils.WellKnownUserAccounts.Count().ToString() + " well known groups.");
                                    }
                                    catch (Exception e)
                                    {
                                        Logger.AddLine("Error getting WellKnownUserCount: " + e.Message, 3);
                                    }
                                }

                                if (Logger.Component == "EI_LocalGroup")
                                {
                                    try
                                    {
                                        string[] WellKnownGroupsFromRegistry = null;
                                        try
                                        {
                                            WellKnownGroupsFromRegistry = (string[])eiKey.GetValue(ComputerUtils.WellKnownGroupsRegName);
                                        }
                                        catch
                                        {
                                        }
                                        WellKnownGroupsFromRegistry = WellKnownGroupsFromRegistry == null ? new string[] { } : WellKnownGroupsFromRegistry;
                                        ComputerUtils.WellKnownGroupAccounts = new List<string>(WellKnownGroupsFromRegistry);
                                        // Text and message are shared with the user branch, so a
                                        // log line here does not say which list it came from.
                                        Logger.AddLine("Loaded " + ComputerUtils.WellKnownGroupAccounts.Count().ToString() + " well known groups.");
                                    }
                                    catch (Exception e)
                                    {
                                        Logger.AddLine("Error getting WellKnownUserCount: " + e.Message, 3);
                                    }
                                }

                                using (RegistryKey modulesKey = eiKey.OpenSubKey(WmiGlobals.ModulesRegName))
                                {
                                    if (modulesKey != null)
                                    {
                                        // Get the value names in the module key:
                                        string[] values = modulesKey.GetValueNames();

                                        // For each of the modules, check if the key exists:
                                        foreach (EndpointInsightsModuleType module in Enum.GetValues(typeof(EndpointInsightsModuleType)))
                                        {
                                            string valueName = Enum.GetName(typeof(EndpointInsightsModuleType), module);
                                            // Only value names that match an enum name exactly are
                                            // read; any other values under the key are ignored.
                                            if (values.Contains(valueName))
                                            {
                                                // Update the modulConfigCheck dictionary with the configuration that is read:
                                                ComputerUtils.modulesConfigCheck[module] = Convert.ToBoolean(modulesKey.GetValue(valueName));
                                                Logger.AddLine("Module " + valueName + " will be loaded:" + ComputerUtils.modulesConfigCheck[module].ToString());
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Logger.AddLine("Failed to open Endpoint Insights modules registry key : " + WmiGlobals.ModulesRegKey, 3);
                                    }
                                }
                            }
                            else
                            {
                                Logger.AddLine("Failed to open Endpoint Insights registry key : " + WmiGlobals.EIRegKey, 3);
                            }
                        }
                    }
                    else
                    {
                        Logger.AddLine("Failed to open HKLM registry", 3);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.AddLine("Error in ReadRegistryInfo: " + ex.Message, 3);
            }

            // Read Command-Line Arguments
            string[] commandLineArguments = Environment.GetCommandLineArgs();
            foreach (string argument in commandLineArguments)
            {
                // Accepts -v, /v, -verbose and /verbose in any case. Argument 0 is the executable
                // path, which never matches.
                if (argument.ToLower() == "-v" || argument.ToLower() == "/v" || argument.ToLower() == "-verbose" || argument.ToLower() == "/verbose")
                {
                    isVerbose = true;
                    Logger.AddLine("Command-line override: Verbose");
                }
            }

            // Set Log logging settings:
            Logger.Verbose = isVerbose;

            // Run
            EI_Plus.Run(ref ServiceName, ref result);

            // Called after Run so the error state Run left behind is applied before ExitCode is
            // read below.
            EI_Plus.SetMainError();

            return Environment.ExitCode;
        } // Main


        /// <summary>
        /// Fills the shared EI_Objects dictionary from the Instances subkey named instanceName.
        /// Fields whose value is absent keep whatever an earlier call left in them. exists is set
        /// true only when the key opens and false on an exception; otherwise it is left alone.
        /// </summary>
        public static void GetEIInstances(string instanceName, ref bool exists)
        {
            /* This function reads the registry entries of the given
             * WMI instance of Endpoint Insights
             */
            try
            {
                using (RegistryKey localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                {
                    if (localKey != null)
                    {
                        string regKeyPath = Path.Combine(WmiGlobals.EIInstancesRegKey, instanceName);
                        using (RegistryKey instancesKey = localKey.OpenSubKey(regKeyPath))
                        {
                            if (instancesKey != null)
                            {
                                // The Module field is set from the argument, not from a registry
                                // value.
                                EI_Objects["Module"] = instanceName;
                                exists = true;
                                string[] instancesValues = instancesKey.GetValueNames();
                                foreach (string valName in instancesValues)
                                {
                                    if (valName == "Enabled")
                                        EI_Objects["Enabled"] = instancesKey.GetValue(valName).ToString();
                                    else if (valName == "Error")
                                        EI_Objects["Error"] = instancesKey.GetValue(valName).ToString();
                                    else if (valName == "LastRunDate")
                                        EI_Objects["LastRunDate"] = instancesKey.GetValue(valName).ToString();
                                    else if (valName == "LastUser")
                                        EI_Objects["LastUser"] = instancesKey.GetValue(valName).ToString();
                                    else if (valName == "EIVersion")
                                        EI_Objects["EIVersion"] = instancesKey.GetValue(valName).ToString();
                                    else if (valName == "License")
                                        EI_Objects["License"] = instancesKey.GetValue(valName).ToString();
                                    else if (valName == "LogFileLocation")
                                        EI_Objects["LogFileLocation"] = instancesKey.GetValue(valName).ToString();
                                }
                            }
                            else
                            {
                                Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": Failed to open the instances registry key: " + regKeyPath, 2);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.AddLine("Error in retrieveing instances of EI from the registry: " + e.Message);
                exists = false;
            }
        }

        /// <summary>
        /// Writes this run's status under Instances\&lt;Logger.Component&gt;, making the key if it
        /// is missing. Error holds the current exit code, so this must run after collection has set
        /// it.
        /// </summary>
        public static void CreateRegistryEntry()
        {
            /* This function will create the recordkeeping registry entries
             *  Currently it is creating entries under \\Instances\ to help with EI
             *  Wizard product integration
             */
            try
            {
                using (RegistryKey rootKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                {
                    if (rootKey != null)
                    {
                        using (RegistryKey instancesKey = rootKey.CreateSubKey(WmiGlobals.EIInstancesRegKey))
                        {
                            if (instancesKey != null)
                            {
                                using (RegistryKey instanceKey = instancesKey.CreateSubKey(Logger.Component))
                                {
                                    if (instanceKey != null)
                                    {
                                        instanceKey.SetValue("Enabled", GetInstanceStatus());
                                        instanceKey.SetValue("Error", Environment.ExitCode.ToString());
                                        // SetValue with a DateTime stores its string form as
                                        // REG_SZ, so the date is written in the current culture's
                                        // format.
                                        instanceKey.SetValue("LastRunDate", DateTime.Now);
                                        instanceKey.SetValue("LastUser", Logger.CurrentUser);
                                        instanceKey.SetValue("EIVersion", Logger.Version);
                                        // License holds the component name, the same value used as
                                        // the subkey name.
                                        instanceKey.SetValue("License", Logger.Component);
                                        instanceKey.SetValue("LogFileLocation", Logger.LogFile);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.AddLine("Error when creating registry keys for: " + Logger.Component + " : " + e.Message, 3);
            }
        }

        /// <summary>
        /// Maps the component name to its module switch as text ("True"/"False"). An unlisted
        /// component reports "true", which differs in case from bool.ToString().
        /// </summary>
        private static string GetInstanceStatus()
        {
            switch (Logger.Component)
            {
                case "EI_NIC": return ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.NIC].ToString();
                case "EI_CM12Application": return ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.CM12Application].ToString();
                case "EI_CM12Package": return ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.CM12Package].ToString();
                case "EI_Database": return ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.Database].ToString();
                case "EI_Docking": return ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.Docking].ToString();
                case "EI_LocalGroup": return ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.LocalGroup].ToString();
                case "EI_LocalUser": return ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.LocalUser].ToString();
                case "EI_Proxy": return ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.Proxy].ToString();
                case "EI_Share": return ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.Share].ToString();
                case "EI_SharePerm": return ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.SharePermissions].ToString();
                case "EI_SQL": return ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.SQL].ToString();
                case "EI_Volume": return ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.DiskVolume].ToString();
                default: return "true";
            }
        }

        /// <summary>
        /// Static and never reset here, so the matches from an earlier call in the same process
        /// stay counted; a second call appends after them and the delete loops walk the old entries
        /// again.
        /// </summary>
        private static int miUser = 0;
        public static UserInfo[] moUserInfo;

        /// <summary>
        /// Deletes module data for users whose user-class record was last run more than the
        /// configured number of days ago. Returns 1 on success or "Not Found" and 0 on any other
        /// error.
        /// </summary>
        public static int CheckForUsersOverXDays()
        {
            int iCleanupInstancesAfter = WmiGlobals.EITaskInfoCleanUpRegDefault;
            try
            {
                // Get this from the registry and assign to iCleanupInstancesAfter:
                using (RegistryKey rootKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                {
                    if (rootKey != null)
                    {
                        // Open the Task Info key:
                        using (RegistryKey taskInfoKey = rootKey.CreateSubKey(WmiGlobals.EITaskInfoRegKey))
                        {
                            if (taskInfoKey != null)
                            {
                                // A missing value keeps the default. A value that does not convert
                                // throws, the outer catch logs it, and the default is still used.
                                iCleanupInstancesAfter = Convert.ToInt32(taskInfoKey.GetValue(WmiGlobals.EITaskInfoCleanUpRegName, iCleanupInstancesAfter));
                            }
                            else
                            {
                                Logger.AddLine(MethodInfo.GetCurrentMethod().Name + "() Failed to open the Task Info key: " + WmiGlobals.EITaskInfoRegKey + ".", 2);
                            }
                        }
                    }
                }

                Logger.AddLine("CleanUpUserDataAfter: " + iCleanupInstancesAfter.ToString() + " Days");
            }
            catch (Exception ex)
            {
                Logger.AddLine("Registry does not contain info for CleanUpDataDays. Utilizing " + iCleanupInstancesAfter.ToString() + " days: " + ex.Message);
            }

            Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ":", 2);

            try
            {
                Logger.AddLine("Checking " + UserUtils.NamespaceName + " to see if there are instances over X Days");
                ManagementClass moc = new ManagementClass(UserUtils.NamespacePath + ":" + UserUtils.EIUserClassName);
                ManagementObjectCollection moInstances = moc.GetInstances();
                DateTime lastRunDate = default(DateTime);
                string instanceLRD = null;
                DateTime dTODAY = DateTime.Today;

                // Query the user class for instances last run more than X days ago
                foreach (ManagementObject mo in moInstances)
                {
                    // This assumes every instance has LastRunDate, LastUser and Module set. A null
                    // value throws, and the whole pass stops before anything is deleted.
                    instanceLRD = mo["LastRunDate"].ToString();
                    lastRunDate = ManagementDateTimeConverter.ToDateTime(instanceLRD);
                    // Whole days between today's midnight and the last run, compared strictly.
                    // With a 90-day setting, a run 90 days ago is kept and one 91 days ago is
                    // collected.
                    if ((dTODAY - lastRunDate).Days > iCleanupInstancesAfter)
                    {
                        miUser += 1;
                        // Slot 0 is never filled: miUser is incremented before the write, so the
                        // first match lands at index 1 and the array is sized miUser + 1. Both
                        // delete loops read indices 1..miUser for the same reason, so these three
                        // places must stay in step.
                        Array.Resize(ref moUserInfo, miUser + 1);
                        moUserInfo[miUser].sUser = mo["LastUser"].ToString();
                        moUserInfo[miUser].sProduct = mo["Module"].ToString();
                        Logger.AddLine("Found: LastUser- " + mo["LastUser"].ToString() + " Module-" + mo["Module"].ToString() + " Date-" + instanceLRD);
                    }
                }

                DeleteModuleInstances();
                // Must run after DeleteModuleInstances, because this removes the user-class
                // records that identify which module data belonged to the stale users.
                DeleteFromERU();
                return 1;
            }
            catch (Exception e)
            {
                Logger.AddLine("Error in CheckForUsersOver90Days: " + e.Message);
                // A "Not Found" message counts as success (1), since the user class or namespace
                // may not exist yet and then there is nothing to clean up. Any other failure
                // returns 0.
                if (e.Message == "Not Found")
                    return 1;
                else
                    return 0;
            }
        }

        // Used to delete instances being managed by EI environment (deletes everything for a specific module-based on results)
        private static void DeleteModuleInstances()
        {
            string sProduct = null;
            string sUser = null;

            // Once an instance is found, query the module for that instance and kill it
            for (Int64 i = 1; i <= miUser; i++)
            {
                sProduct = moUserInfo[i].sProduct;
                sUser = moUserInfo[i].sUser;

                int indx = sUser.IndexOf(@"\");
                sUser = sUser.Substring(indx + 1);

                ManagementClass wmiClass = new ManagementClass(UserUtils.NamespacePath + ":" + sProduct);
                foreach (ManagementObject mo in wmiClass.GetInstances())
                {
                    // An instance whose UserName is null throws and stops the rest of the cleanup.
                    if (mo["UserName"].ToString() == sUser)
                    {
                        Logger.AddLine("Deleting: Module -" + sProduct + " UserName-" + sUser);
                        mo.Delete();
                    }
                }
            }
        }

        // Used to remove instance from EI environment
        private static void DeleteFromERU()
        {
            string sProduct = null;
            string sUser = null;

            // Once a matching instance of the user class is found, kill it
            for (Int64 i = 1; i <= miUser; i++)
            {
                sProduct = moUserInfo[i].sProduct;
                sUser = moUserInfo[i].sUser;
                ManagementClass wmiClass = new ManagementClass(UserUtils.NamespacePath + ":" + UserUtils.EIUserClassName);
                foreach (ManagementObject mo in wmiClass.GetInstances())
                {
                    // Only records matching both the full LastUser, domain included, and the
                    // module are removed. The full name is used here, unlike the shortened name in
                    // DeleteModuleInstances.
                    if (mo["LastUser"].ToString() == sUser && mo["Module"].ToString() == sProduct)
                    {
                        Logger.AddLine("Deleting from " + UserUtils.EIUserClassName + " : Module -" + sProduct + " UserName-" + sUser);
                        mo.Delete();
                    }
                }
            }
        }

        public struct UserInfo
        {
            public string sUser;
            public string sProduct;
        }
    } // Program

    [System.ComponentModel.RunInstaller(true)]
    public class ProviderInstall : System.Management.Instrumentation.DefaultManagementInstaller
    {
        public override void Install(System.Collections.IDictionary stateSaver)
        {
            //  Add registry entries for the DLL name
            base.Install(stateSaver);
            System.Runtime.InteropServices.RegistrationServices rs = new System.Runtime.InteropServices.RegistrationServices();
        }

        public override void Uninstall(System.Collections.IDictionary savedState)
        {
            //  Remove registration entries
            try
            {
                // Removes the published EI_NIC class before base uninstall. Errors are ignored in
                // both steps so uninstall goes on when the class or the registration is already
                // gone.
                ManagementClass wmiClass = new ManagementClass("Root/RalriLor/ObvilixAgent_Computer:EI_NIC");
                wmiClass.Delete();
            }
            catch
            {
            }
            try
            {
                base.Uninstall(savedState);
            }
            catch
            {
            }
        }
    } // Class: ProviderInstall

    // Declare the class as a managed instance
    [System.Management.Instrumentation.ManagementEntity(Name = "EI_NIC")]
    public class EI_NIC
    {
        // Resolve dependent assemblies from the application folder
        static EI_NIC()
        {
            // This is registered in the static constructor so it is in place before any member
            // that needs an assembly from the application folder runs.
            AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolver.LoadFromAppFolder;
        }

        /// <summary>
        /// Name and MACAddress together form the instance key, so two adapters sharing both values
        /// would collide.
        /// </summary>
        [System.Management.Instrumentation.ManagementKey]
        public string Name { get; set; } //Adapter Description
        [System.Management.Instrumentation.ManagementKey]
        public string MACAddress { get; set; } //Physical Address

        [System.Management.Instrumentation.ManagementProbe]
        public string PowerWakeActive { get; set; } //Power Wake Active
        [System.Management.Instrumentation.ManagementProbe]
        public string PowerWakeDeviceInstanceName { get; set; } //Power Wake Device Instance Name
        [System.Management.Instrumentation.ManagementProbe]
        public string PowerWakeEnable { get; set; } //Power Wake Enable
        [System.Management.Instrumentation.ManagementProbe]
        public string WakeOnMagicPacketOnlyActive { get; set; } //Wake On Magic Packet Only Active
        [System.Management.Instrumentation.ManagementProbe]
        public string WakeOnMagicPacketOnlyEnable { get; set; } //Wake On Magic Packet Only Enable

        public EI_NIC(string sName, string sMACAddress, string sPowerWakeActive, string sPowerWakeDeviceInstanceName, string sPowerWakeEnable, string sWakeOnMagicPacketOnlyActive, string sWakeOnMagicPacketOnlyEnable)
        {
            Name = sName;
            MACAddress = sMACAddress;

            PowerWakeActive = sPowerWakeActive;
            PowerWakeDeviceInstanceName = sPowerWakeDeviceInstanceName;
            PowerWakeEnable = sPowerWakeEnable;
            WakeOnMagicPacketOnlyActive = sWakeOnMagicPacketOnlyActive;
            WakeOnMagicPacketOnlyEnable = sWakeOnMagicPacketOnlyEnable;
        }

        [System.Management.Instrumentation.ManagementEnumerator]
        public static System.Collections.IEnumerable GetNICDetails()
        {
            List<EI_NIC> results = new List<EI_NIC>();

            using (WindowsIdentity i = WindowsIdentity.GetCurrent())
            {
                // The collection runs under the caller's own token, so registry and management
                // access happen with the identity that made the query.
                WindowsIdentity.RunImpersonated(i.AccessToken, () =>
                {
                    EndpointInsightsModuleType moduleType; // NIC

                    Logger.Component = "EI_NIC";
                    // Main does the setup for this query: it loads the module switches and the
                    // verbose flag, then runs the collection. Its return value is
                    // Environment.ExitCode, and data is only produced when that is 0.
                    int iExitCode = Program.Main();
                    Logger.AddLine("Return Code from setup: " + iExitCode.ToString());

                    if (iExitCode == 0)
                    {
                        Logger.AddLine("================");
                        Logger.AddLine("Beginning Data Collection for EI_NIC.");

                        var modulesConfig = ComputerUtils.modulesConfigCheck;
                        moduleType = EndpointInsightsModuleType.NIC;

                        // Collection runs only when the NIC module is switched on in the registry.
                        if (modulesConfig[moduleType])
                        {
                            try
                            {
                                // If this lookup fails, only a log line is written and population
                                // still runs. The dictionary read below can then throw when the
                                // entry is absent.
                                EI_Plus.endpointInsightsScopeClasses["EI_NIC"] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_NIC");
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine("Failed to get EI_NIC class:" + ex.Message, 3);
                            }
                            EI_Plus.PopulateModuleClass(moduleType);
                        }


                        var modulesConfigRecheck = ComputerUtils.modulesConfigCheck;
                        moduleType = EndpointInsightsModuleType.NIC;

                        // This re-checks the same switch, so rows are returned exactly when
                        // collection ran.
                        if (modulesConfigRecheck[moduleType])
                        {
                            Logger.AddLine("--------");
                            ManagementClass mgmtClass = EI_Plus.endpointInsightsScopeClasses["EI_NIC"];

                            Logger.AddLine("Writing new EI_NIC instances.");

                            for (int nicIndex = 0; nicIndex < EI_Plus.NICInstances.Count; nicIndex++)
                            {
                                results.Add(new EI_NIC(
                                    EI_Plus.NICInstances[nicIndex].Name,
                                    EI_Plus.NICInstances[nicIndex].MACAddress,
                                    EI_Plus.NICInstances[nicIndex].PowerWakeActive,
                                    EI_Plus.NICInstances[nicIndex].PowerWakeDeviceInstanceName,
                                    EI_Plus.NICInstances[nicIndex].PowerWakeEnable,
                                    EI_Plus.NICInstances[nicIndex].WakeOnMagicPacketOnlyActive,
                                    EI_Plus.NICInstances[nicIndex].WakeOnMagicPacketOnlyEnable
                                    ));
                            }
                        }

                        Logger.AddLine("Creating registry entry");
                        // The status entry is written only on the success path, after collection,
                        // so its Error value reflects this run.
                        Program.CreateRegistryEntry();

                        Logger.AddLogOutro();
                    }
                    else
                    {
                        // On setup failure, one placeholder row is returned whose key Name is
                        // "Error", so the query still shows a result instead of coming back empty.
                        results.Add(new EI_NIC("Error", "", "", "", "", "", ""));
                    }
                });
            }
            return results;
        } // Method: GetNICDetails
    } // Class: EI_NIC
}
