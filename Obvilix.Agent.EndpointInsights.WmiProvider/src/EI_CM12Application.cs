/*
 * Publishes the application records gathered by EI_Plus as instances of the WMI class
 * EI_CM12Application. When WMI enumerates the class, GetAppDetails runs Program.Main under the
 * current Windows identity. Only on a zero exit code does it fetch the class, ask EI_Plus to
 * populate the module, and copy each entry of EI_Plus.CM12ApplicationInstances into a new
 * instance. The module flag in ComputerUtils.modulesConfigCheck gates that work, and each call
 * writes to the shared static state in EI_Plus and Logger.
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
    [ManagementEntity(Name = "EI_CM12Application")]
    public class EI_CM12Application
    {
        /// <summary>
        /// Id, IsMachineTarget and Revision are the three ManagementKey properties, so together
        /// they form the instance key; IsMachineTarget is held as a string, not a bool.
        /// </summary>
        [ManagementKey]
        public string Id { get; set; }

        [ManagementKey]
        public string IsMachineTarget { get; set; }

        [ManagementKey]
        public string Revision { get; set; }

        [ManagementProbe]
        public string InstallState { get; set; }

        [ManagementProbe]
        public string UserUIExperience { get; set; }

        [ManagementProbe]
        public string IsPreflightOnly { get; set; }

        [ManagementProbe]
        public string Name { get; set; }

        [ManagementProbe]
        public string SoftwareVersion { get; set; }

        [ManagementProbe]
        public string Publisher { get; set; }

        [ManagementProbe]
        public DateTime StartTime { get; set; }

        [ManagementProbe]
        public DateTime ReleaseDate { get; set; }

        [ManagementProbe]
        public DateTime LastInstallTime { get; set; }

        [ManagementProbe]
        public DateTime LastEvalTime { get; set; }

        /// <summary>
        /// Runs once before this class is first used and adds AssemblyResolver.LoadFromAppFolder to
        /// the AppDomain's AssemblyResolve event, so loads that fail by default are handed to that
        /// resolver.
        /// </summary>
        static EI_CM12Application()
        {
            AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolver.LoadFromAppFolder;
        }
        public EI_CM12Application(string sId, string sIsTargetMachine, string sRevision, string sInstallState, string sUserUIExperience, string sIsPreflightOnly, string sName, string sSoftwareVersion, string sPublisher, DateTime dStartTime, DateTime dReleaseDate, DateTime dLastInstallTime, DateTime dLastEvalTime)
        {
            Name = sName;
            Id = sId;
            IsMachineTarget = sIsTargetMachine;
            Revision = sRevision;
            InstallState = sInstallState;
            UserUIExperience = sUserUIExperience;
            IsPreflightOnly = sIsPreflightOnly;
            Name = sName;
            SoftwareVersion = sSoftwareVersion;
            Publisher = sPublisher;
            StartTime = dStartTime;
            ReleaseDate = dReleaseDate;
            LastInstallTime = dLastInstallTime;
            LastEvalTime = dLastEvalTime;
        }

        /// <summary>
        /// WMI calls this enumerator to list instances; the whole list is built eagerly inside the
        /// impersonated block and returned afterwards, so nothing is yielded lazily.
        /// </summary>
        [ManagementEnumerator]
        public static IEnumerable GetAppDetails()
        {
            List<EI_CM12Application> results = new List<EI_CM12Application>();
            using (WindowsIdentity wi = WindowsIdentity.GetCurrent())
            {
                // RunImpersonated runs the lambda synchronously, so the results list captured by
                // the lambda is fully filled by the time it is returned below.
                WindowsIdentity.RunImpersonated(wi.AccessToken, () => {
                    Logger.Component = "EI_CM12Application";
                    // Setup through Program.Main must finish before any collection; its return
                    // code alone chooses between the collection path and the single error row.
                    int exitcode = Program.Main();
                    Logger.AddLine("Return Code from setup: " + exitcode.ToString());
                    if (exitcode == 0)
                    {
                        Logger.AddLine("================");
                        Logger.AddLine("Beginning Data Collection for EI_CM12Application.");

                        bool modCheck = ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_CM12Application];
                        if (modCheck)
                        {
                            try
                            {
                                // If the class cannot be fetched, the exception is logged and
                                // swallowed, and PopulateModuleClass still runs.
                                EI_Plus.endpointInsightsScopeClasses["EI_CM12Application"] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_CM12Application");
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine("Failed to get EI_CM12Application class:" + ex.Message, 3);
                            }

                            EI_Plus.PopulateModuleClass(EndpointInsightsModuleType.EI_CM12Application);

                        }
                        // This reads the dictionary again instead of reusing modCheck, so it sees
                        // any change to the flag made by the calls above; with the module off,
                        // results stays empty.
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_CM12Application])
                        {
                            Logger.AddLine("--------");

                            ManagementClass eiClass = EI_Plus.endpointInsightsScopeClasses["EI_CM12Application"];

                            Logger.AddLine("Writing new EI_CM12Application instances.");
                            // Each entry becomes one new provider object with the same thirteen
                            // values: 3 entries give 3 instances, and none gives an empty list
                            // rather than the error row.
                            for (int i = 0; i < EI_Plus.CM12ApplicationInstances.Count; i++)
                            {
                                results.Add(new EI_CM12Application(EI_Plus.CM12ApplicationInstances[i].Id,
                                                                               EI_Plus.CM12ApplicationInstances[i].IsMachineTarget,
                                                                               EI_Plus.CM12ApplicationInstances[i].Revision,
                                                                               EI_Plus.CM12ApplicationInstances[i].InstallState,
                                                                               EI_Plus.CM12ApplicationInstances[i].UserUIExperience,
                                                                               EI_Plus.CM12ApplicationInstances[i].IsPreflightOnly,
                                                                               EI_Plus.CM12ApplicationInstances[i].Name,
                                                                               EI_Plus.CM12ApplicationInstances[i].SoftwareVersion,
                                                                               EI_Plus.CM12ApplicationInstances[i].Publisher,
                                                                               EI_Plus.CM12ApplicationInstances[i].StartTime,
                                                                               EI_Plus.CM12ApplicationInstances[i].ReleaseDate,
                                                                               EI_Plus.CM12ApplicationInstances[i].LastInstallTime,
                                                                               EI_Plus.CM12ApplicationInstances[i].LastEvalTime
                                                                               )) ;
                            }
                        }

                        // The registry entry and the log outro are written only when setup
                        // returned 0, whether or not the module was enabled.
                        Logger.AddLine("Creating registry entry");
                        Program.CreateRegistryEntry();
                        Logger.AddLogOutro();
                        
                    }
                    else
                        results.Add(new EI_CM12Application("Error","","","","","","","","",DateTime.Today,DateTime.Today,DateTime.Today,DateTime.Today));
                });
            }
            // After a nonzero setup code the list holds exactly one instance, with Id "Error",
            // empty strings and DateTime.Today in all four DateTime properties.
            return results;
        }
    }
}
