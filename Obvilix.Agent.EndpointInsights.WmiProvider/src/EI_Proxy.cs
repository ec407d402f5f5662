/*
 * Publishes per-user proxy settings from EI_Plus.ProxyInstances as instances of the WMI class
 * EI_Proxy. GetProxyDetails runs Program.Main under the current identity. When that returns 0 and
 * the module flag is set, it loads the class, has EI_Plus populate it, and copies each record into
 * a new instance. A nonzero return yields one "Error" row.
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
    [ManagementEntity(Name = "EI_Proxy")]
    public class EI_Proxy
    {
        /// <summary>
        /// UserDomain and UserName together form the key, giving one instance per user.
        /// </summary>
        [ManagementKey]
        public string UserDomain { get; set; }

        [ManagementKey]
        public string UserName { get; set; }

        /// <summary>
        /// The proxy values are kept as strings, so ProxyEnable and MigrateProxy are not converted
        /// to bools.
        /// </summary>
        [ManagementProbe]
        public string ProxyServer { get; set; }

        [ManagementProbe]
        public string ProxyOverride { get; set; }

        [ManagementProbe]
        public string ProxyEnable { get; set; }

        [ManagementProbe]
        public string MigrateProxy { get; set; }

        [ManagementProbe]
        public string AutoConfigProxy { get; set; }

        [ManagementProbe]
        public DateTime EILastRunDate { get; set; }

        /// <summary>
        /// Registers AssemblyResolver.LoadFromAppFolder with the AppDomain once, before this class
        /// is first used.
        /// </summary>
        static EI_Proxy()
        {
            AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolver.LoadFromAppFolder;
        }
        /// <summary>
        /// Stores its seven arguments unchanged in the matching properties.
        /// </summary>
        public EI_Proxy(string sUserDomain, string sUserName, string sProxyServer, string sProxyOverride, string sProxyEnable, string sMigrateProxy, string sAutoConfigProxy)
        {
            UserDomain = sUserDomain;
            UserName = sUserName;
            ProxyServer = sProxyServer;
            ProxyOverride = sProxyOverride;
            ProxyEnable = sProxyEnable;
            MigrateProxy = sMigrateProxy;
            AutoConfigProxy = sAutoConfigProxy;
           
        }

        [ManagementEnumerator]
        public static IEnumerable GetProxyDetails()
        {
            List<EI_Proxy> results = new List<EI_Proxy>();
            using (WindowsIdentity wi = WindowsIdentity.GetCurrent())
            {
               // The lambda runs synchronously under the current token, and results is filled
               // before the identity is disposed.
               WindowsIdentity.RunImpersonated(wi.AccessToken, () => {
                    Logger.Component = "EI_Proxy";
                    int exitcode = Program.Main();
                    Logger.AddLine("Return Code from setup: " + exitcode.ToString());
                    if (exitcode == 0)
                    {
                        Logger.AddLine("================");
                        Logger.AddLine("Beginning Data Collection for EI_Proxy.");

                        // A disabled module skips the class lookup and population, and the copy
                        // loop is skipped too.
                        bool modCheck = ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_Proxy];
                        if (modCheck)
                        {
                            try
                            {
                                // If this throws, the message is logged and PopulateModuleClass
                                // still runs.
                                EI_Plus.endpointInsightsScopeClasses["EI_Proxy"] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_Proxy");
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine("Failed to get EI_Proxy class:" + ex.Message, 3);
                            }

                            EI_Plus.PopulateModuleClass(EndpointInsightsModuleType.EI_Proxy);
                        }
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_Proxy])
                        {
                            Logger.AddLine("--------");

                            ManagementClass eiClass = EI_Plus.endpointInsightsScopeClasses["EI_Proxy"];

                            Logger.AddLine("Writing new EI_Proxy instances.");
                            // Each stored record yields one instance with its seven values copied;
                            // an empty ProxyInstances gives an empty result, not the error row.
                            for (int i = 0; i < EI_Plus.ProxyInstances.Count; i++)
                            {
                                results.Add(new EI_Proxy(EI_Plus.ProxyInstances[i].UserDomain,
                                                               EI_Plus.ProxyInstances[i].UserName,
                                                               EI_Plus.ProxyInstances[i].ProxyServer,
                                                               EI_Plus.ProxyInstances[i].ProxyOverride,
                                                               EI_Plus.ProxyInstances[i].ProxyEnable,
                                                               EI_Plus.ProxyInstances[i].MigrateProxy,
                                                               EI_Plus.ProxyInstances[i].AutoConfigProxy
                                                               ));
                            }

                        }
                        // Reached only when setup returned 0.
                        Logger.AddLine("Creating registry entry");
                        Program.CreateRegistryEntry();
                        Logger.AddLogOutro();
                       
                    }
                    else
                        results.Add(new EI_Proxy("Error","","","","","",""));
                });
            }
            // On a nonzero setup code, the list holds one row with UserDomain "Error" and empty
            // strings in the other six constructor values.
            return results;
        }

       
    }
}
