/*
 * Exposes local group membership records from EI_Plus.LocalGroupInstances as instances of the WMI
 * class EI_LocalGroup. GetLocalGroupDetails runs Program.Main under the current identity and
 * continues only when it returns 0. It then loads the class, lets EI_Plus populate it if the
 * module flag allows, and copies each record into a new instance. A nonzero setup code produces a
 * single row whose LocalGroupName is "Error".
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
    [ManagementEntity(Name = "EI_LocalGroup")]
    public class EI_LocalGroup
    {
        /// <summary>
        /// LocalGroupName, UserName and UserDomain together form the key, so one user in three
        /// groups appears as three instances.
        /// </summary>
        [ManagementKey]
        public string LocalGroupName { get; set; }

        [ManagementKey]
        public string UserName { get; set; }

        [ManagementKey]
        public string UserDomain { get; set; }

        [ManagementProbe]
        public string Category { get; set; }

        [ManagementProbe]
        public string SID { get; set; }

        [ManagementProbe]
        public string Type { get; set; }

        [ManagementProbe]
        public string WellKnownGroup { get; set; }

        /// <summary>
        /// Adds AssemblyResolver.LoadFromAppFolder to the AppDomain's AssemblyResolve event once,
        /// before any member of this class runs.
        /// </summary>
        static EI_LocalGroup()
        {
            AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolver.LoadFromAppFolder;
        }
        /// <summary>
        /// All seven values are stored as given, including SID and Type, which stay plain strings.
        /// </summary>
        public EI_LocalGroup(string sLocalGroupName, string sUserName, string sUserDomain, string sCategory, string sSID, string sType, string sWellKnownGroup)
        {
            LocalGroupName = sLocalGroupName;
            UserName = sUserName;
            UserDomain = sUserDomain;
            Category = sCategory;
            SID = sSID;
            Type = sType;
            WellKnownGroup = sWellKnownGroup;
        }

        [ManagementEnumerator]
        public static IEnumerable GetLocalGroupDetails()
        {
            List<EI_LocalGroup> results = new List<EI_LocalGroup>();
            using (WindowsIdentity wi = WindowsIdentity.GetCurrent())
            {
                // The lambda runs synchronously under the current token and writes into the
                // results list declared outside it.
                WindowsIdentity.RunImpersonated(wi.AccessToken, () => {
                    // Logger is static, so the component name is set before the first line of this
                    // run is written.
                    Logger.Component = "EI_LocalGroup";
                    int exitcode = Program.Main();
                    Logger.AddLine("Return Code from setup: " + exitcode.ToString());
                    if (exitcode == 0)
                    {
                        Logger.AddLine("================");
                        Logger.AddLine("Beginning Data Collection for EI_LocalGroup.");

                        // With the module disabled, the class is not fetched and no instances are
                        // copied, but setup still ran and the registry entry is still created.
                        bool modCheck = ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_LocalGroup];
                        if (modCheck)
                        {
                            try
                            {
                                // A failure here is only logged; population still proceeds.
                                EI_Plus.endpointInsightsScopeClasses["EI_LocalGroup"] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_LocalGroup");
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine("Failed to get EI_LocalGroup class:" + ex.Message, 3);
                            }

                            EI_Plus.PopulateModuleClass(EndpointInsightsModuleType.EI_LocalGroup);
                        }
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_LocalGroup])
                        {
                            Logger.AddLine("--------");

                            ManagementClass eiClass = EI_Plus.endpointInsightsScopeClasses["EI_LocalGroup"];

                            Logger.AddLine("Writing new EI_LocalGroup instances.");

                            // One instance is created per stored record, in list order, with the
                            // seven values copied unchanged.
                            for (int i = 0; i < EI_Plus.LocalGroupInstances.Count; i++)
                            {
                                results.Add(new EI_LocalGroup(EI_Plus.LocalGroupInstances[i].LocalGroupName,
                                                              EI_Plus.LocalGroupInstances[i].UserName,
                                                              EI_Plus.LocalGroupInstances[i].UserDomain,
                                                              EI_Plus.LocalGroupInstances[i].Category,
                                                              EI_Plus.LocalGroupInstances[i].SID,
                                                              EI_Plus.LocalGroupInstances[i].Type,
                                                              EI_Plus.LocalGroupInstances[i].WellKnownGroup));

                            }
                        }

                        // Only the zero-exit path reaches this, whether or not any instances were
                        // produced.
                        Logger.AddLine("Creating registry entry");
                        Program.CreateRegistryEntry();
                        Logger.AddLogOutro();
                    
                    }
                    else
                        results.Add(new EI_LocalGroup("Error","","","","","",""));
                });
            }
            // On failure the list holds exactly one instance, with "Error" as LocalGroupName and
            // empty strings in the other six properties.
            return results;
        }
    }
}
