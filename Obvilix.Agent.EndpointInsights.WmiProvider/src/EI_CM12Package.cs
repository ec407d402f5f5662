/*
 * Exposes the package records collected by EI_Plus as instances of the WMI class EI_CM12Package.
 * GetPkgDetails first runs Program.Main under the current identity. On a zero exit code it loads
 * the class, has EI_Plus fill CM12PackageInstances when the module is enabled, and copies each
 * record out. Any other exit code produces a single row whose PackageID is "Error".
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
    [ManagementEntity(Name = "EI_CM12Package")]
    public class EI_CM12Package
    {
        /// <summary>
        /// PackageID, ProgramID and UserID together make up the instance key, so records that agree
        /// on all three share a key.
        /// </summary>
        [ManagementKey]
        public string PackageID { get; set; }

        [ManagementKey]
        public string ProgramID { get; set; }

        [ManagementKey]
        public string UserID { get; set; }

        [ManagementProbe]
        public string State { get; set; }

        [ManagementProbe]
        public string SuccessOrFailureCode { get; set; }

        [ManagementProbe]
        public string SuccessOrFailureReason { get; set; }

        [ManagementProbe]
        public DateTime RunStartTime { get; set; }

        /// <summary>
        /// Hooks AssemblyResolver.LoadFromAppFolder into the AppDomain's AssemblyResolve event
        /// once, before any member of this class runs.
        /// </summary>
        static EI_CM12Package()
        {
            AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolver.LoadFromAppFolder;
        }

        /// <summary>
        /// Stores each argument unchanged; the sSuccessOfFailureCode parameter fills
        /// SuccessOrFailureCode.
        /// </summary>
        public EI_CM12Package(string sPackageID, string sProgramID, string sUserID, string sState, string sSuccessOfFailureCode, string sSuccessOrFailureReason, DateTime dRunStartTime)
        {
            PackageID = sPackageID;
            ProgramID = sProgramID;
            UserID = sUserID;
            State = sState;
            SuccessOrFailureCode = sSuccessOfFailureCode;
            SuccessOrFailureReason = sSuccessOrFailureReason;
            RunStartTime = dRunStartTime;
        }

        [ManagementEnumerator]
        public static IEnumerable GetPkgDetails()
        {
            List<EI_CM12Package> results = new List<EI_CM12Package>();
            using (WindowsIdentity wi = WindowsIdentity.GetCurrent())
            {
               // The lambda runs synchronously under the token of the identity just obtained, and
               // results is filled inside it before the using block disposes that identity.
               WindowsIdentity.RunImpersonated(wi.AccessToken, () => {
                    Logger.Component = "EI_CM12Package";
                    int exitcode = Program.Main();
                    Logger.AddLine("Return Code from setup: " + exitcode.ToString());
                    if (exitcode == 0)
                    {
                        Logger.AddLine("================");
                        Logger.AddLine("Beginning Data Collection for EI_CM12Package.");

                        // When the module is disabled, no class lookup or population happens, but
                        // the registry entry and log outro below are still written.
                        bool modCheck = ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_CM12Package];
                        if (modCheck)
                        {
                            try
                            {
                                // A failed class lookup is only logged, so population and the copy
                                // loop still run afterwards.
                                EI_Plus.endpointInsightsScopeClasses["EI_CM12Package"] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_CM12Package");
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine("Failed to get EI_CM12Package class:" + ex.Message, 3);
                            }

                            EI_Plus.PopulateModuleClass(EndpointInsightsModuleType.EI_CM12Package);
                        }
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_CM12Package])
                        {
                            Logger.AddLine("--------");

                            ManagementClass eiClass = EI_Plus.endpointInsightsScopeClasses["EI_CM12Package"];

                            Logger.AddLine("Writing new EI_CM12Package instances.");
                            // Copies the seven values of each EI_Plus record into a new instance
                            // in list order; 2 stored records yield 2 WMI instances.
                            for (int i = 0; i < EI_Plus.CM12PackageInstances.Count; i++)
                            {
                                results.Add(new EI_CM12Package(EI_Plus.CM12PackageInstances[i].PackageID,
                                                                               EI_Plus.CM12PackageInstances[i].ProgramID,
                                                                               EI_Plus.CM12PackageInstances[i].UserID,
                                                                               EI_Plus.CM12PackageInstances[i].State,
                                                                               EI_Plus.CM12PackageInstances[i].SuccessOrFailureCode,
                                                                               EI_Plus.CM12PackageInstances[i].SuccessOrFailureReason,
                                                                               EI_Plus.CM12PackageInstances[i].RunStartTime));                                                    
                            }

                        }
                        // Runs only on the zero-exit path, after any instances have been copied.
                        Logger.AddLine("Creating registry entry");
                        Program.CreateRegistryEntry();
                        Logger.AddLogOutro();
                    }
                    else
                        results.Add( new EI_CM12Package("Error","","","","","",DateTime.Today));
                });
            }
            // On failure the single error row carries "Error" in PackageID, empty strings
            // elsewhere and DateTime.Today as RunStartTime.
            return results;
        }
    }
}
