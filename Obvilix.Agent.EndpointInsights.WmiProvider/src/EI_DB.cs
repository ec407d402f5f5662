/*
 * Publishes database records from EI_Plus.DatabaseInstances as instances of the WMI class
 * EI_Database. GetDBDetails runs Program.Main under the current identity. If that returns 0 and
 * the module flag is set, it loads the class, populates it through EI_Plus, and copies each record
 * out; any other return code yields one "Error" row.
 */
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;
using System.Management.Instrumentation;
using System.Security.Principal;
using System.Security;
using Microsoft.Win32;
using Obvilix.Agent.EndpointInsights.WmiUtilities;

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    /// <summary>
    /// The WMI class name is EI_Database, not the C# name EI_DB, and the same string is used for
    /// the logger component and the scope-class dictionary key.
    /// </summary>
    [ManagementEntity(Name = "EI_Database")]
    public class EI_DB
    {
        /// <summary>
        /// DatabaseName and SQLServerName together form the key, so the same database name on two
        /// servers gives two distinct instances.
        /// </summary>
        [ManagementKey]
        public string DatabaseName { get; set; }

        [ManagementKey]
        public string SQLServerName { get; set; }

        [ManagementProbe]
        public string CompatibilityLevel { get; set; }

        /// <summary>
        /// Registers the assembly resolver on the AppDomain once, before this class is first used.
        /// </summary>
        static EI_DB()
        {
            AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolver.LoadFromAppFolder;
        }

        public EI_DB(string sDatabaseName, string sSQLServerName, string sCompatibilityLevel)
        {
            DatabaseName = sDatabaseName;
            SQLServerName = sSQLServerName;
            CompatibilityLevel = sCompatibilityLevel;
        }

        [ManagementEnumerator]
        public static IEnumerable GetDBDetails()
        {
            List<EI_DB> results = new List<EI_DB>();
            using (WindowsIdentity wi = WindowsIdentity.GetCurrent())
            {
                // Work runs synchronously under the current identity's token; the captured results
                // list is returned only after it completes.
                WindowsIdentity.RunImpersonated(wi.AccessToken, () => {
                    Logger.Component = "EI_Database";
                    int exitcode = Program.Main();
                    Logger.AddLine("Return Code from setup: " + exitcode.ToString());
                    if (exitcode == 0)
                    {
                        Logger.AddLine("================");
                        Logger.AddLine("Beginning Data Collection for EI_Database.");

                        bool modCheck = ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_Database];
                        if (modCheck)
                        {
                            try
                            {
                                // If this lookup throws, the message is logged and
                                // PopulateModuleClass is still called.
                                EI_Plus.endpointInsightsScopeClasses["EI_Database"] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_Database");
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine("Failed to get EI_Database class:" + ex.Message, 3);
                            }

                            EI_Plus.PopulateModuleClass(EndpointInsightsModuleType.EI_Database);
                        }
                        // The flag is read again here rather than taken from modCheck, so a change
                        // made by the calls above is seen.
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_Database])
                        {
                            Logger.AddLine("--------");

                            ManagementClass eiClass = EI_Plus.endpointInsightsScopeClasses["EI_Database"];

                            Logger.AddLine("Writing new EI_Database instances.");
                            // Each record becomes one instance with its three values copied
                            // unchanged; an empty DatabaseInstances yields an empty result.
                            for (int i = 0; i < EI_Plus.DatabaseInstances.Count; i++)
                            {
                                results.Add(new EI_DB(EI_Plus.DatabaseInstances[i].DatabaseName,
                                                               EI_Plus.DatabaseInstances[i].SQLServerName,
                                                               EI_Plus.DatabaseInstances[i].CompatibilityLevel));                            
                            }
                        }

                        Logger.AddLine("Creating registry entry");
                        Program.CreateRegistryEntry();
                        Logger.AddLogOutro();
                    }
                    else
                        results.Add(new EI_DB("Error","",""));
                });
            }
            // After a nonzero setup code, the list holds one row with DatabaseName "Error" and
            // empty SQLServerName and CompatibilityLevel.
            return results;
        }
    }
}
