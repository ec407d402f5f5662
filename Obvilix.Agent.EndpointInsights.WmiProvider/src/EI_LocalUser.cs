/*
 * Publishes local user account records from EI_Plus.LocalUserInstances as instances of the WMI
 * class EI_LocalUser. GetLocalUserDetails runs Program.Main under the current Windows identity and
 * treats a return of 0 as success. On success, when the module flag is set, it loads the class,
 * populates it through EI_Plus, logs how many records exist, and copies each one into a new
 * instance. Any other return code gives one row with Name "Error".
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
    [ManagementEntity(Name = "EI_LocalUser")]
    public class EI_LocalUser
    {
        /// <summary>
        /// Name and Domain together form the key, so accounts with the same name in different
        /// domains remain separate instances.
        /// </summary>
        [ManagementKey]
        public string Name { get; set; }

        [ManagementKey]
        public string Domain { get; set; }

        [ManagementProbe]
        public string Caption { get; set; }

        [ManagementProbe]
        public string Description { get; set; }

        /// <summary>
        /// Disabled, Lockout, PasswordChangeable and PasswordExpires are held as strings, so
        /// whatever text EI_Plus recorded is passed through without conversion.
        /// </summary>
        [ManagementProbe]
        public string Disabled { get; set; }

        [ManagementProbe]
        public string FullName { get; set; }

        [ManagementProbe]
        public string Lockout { get; set; }

        [ManagementProbe]
        public string PasswordChangeable { get; set; }

        [ManagementProbe]
        public string PasswordExpires { get; set; }

        [ManagementProbe]
        public string SID { get; set; }

        [ManagementProbe]
        public string WellKnownUser { get; set; }

        /// <summary>
        /// Runs once before first use and adds AssemblyResolver.LoadFromAppFolder to the
        /// AppDomain's AssemblyResolve event.
        /// </summary>
        static EI_LocalUser()
        {
            AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolver.LoadFromAppFolder;
        }
        public EI_LocalUser(string sName, string sDomain, string sCaption, string sDescription, string sDisabled, string sFullName, string sLockout, string sPasswordChangeable, string sPasswordExpires, string sSID, string sWellKnownUser)
        {
            Name = sName;
            Domain = sDomain;
            Caption = sCaption;
            Description = sDescription;
            Disabled = sDisabled;
            FullName = sFullName;
            Lockout = sLockout;
            PasswordChangeable = sPasswordChangeable;
            PasswordExpires = sPasswordExpires;
            SID = sSID;
            WellKnownUser = sWellKnownUser;
        }

        /// <summary>
        /// WMI calls this to enumerate instances; the list is built completely before it is
        /// returned.
        /// </summary>
        [ManagementEnumerator]
        public static IEnumerable GetLocalUserDetails()
        {
            List<EI_LocalUser> results = new List<EI_LocalUser>();
            using (WindowsIdentity wi = WindowsIdentity.GetCurrent())
            {
               // The lambda runs synchronously under the current identity's token and fills the
               // results list captured from the enclosing method.
               WindowsIdentity.RunImpersonated(wi.AccessToken, () => {
                    Logger.Component = "EI_LocalUser";
                    int exitcode = Program.Main();
                    Logger.AddLine("Return Code from setup: " + exitcode.ToString());
                    if (exitcode == 0)
                    {
                        Logger.AddLine("================");
                        Logger.AddLine("Beginning Data Collection for EI_LocalUser.");

                        // The module flag controls whether the class is fetched and populated; a
                        // disabled module leaves results empty.
                        bool modCheck = ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_LocalUser];
                        if (modCheck)
                        {
                            try
                            {
                                // A failed lookup is logged and swallowed, and PopulateModuleClass
                                // is still called.
                                EI_Plus.endpointInsightsScopeClasses["EI_LocalUser"] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_LocalUser");
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine("Failed to get EI_LocalUser class:" + ex.Message, 3);
                            }

                            EI_Plus.PopulateModuleClass(EndpointInsightsModuleType.EI_LocalUser);
                        }
                        // This reads the dictionary again instead of reusing modCheck, so it
                        // reflects any change the calls above made to the flag.
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_LocalUser])
                        {
                            Logger.AddLine("--------");

                            ManagementClass eiClass = EI_Plus.endpointInsightsScopeClasses["EI_LocalUser"];

                            // The count logged here equals the number of instances the loop below
                            // adds; for example, 4 stored users are logged as 4 and give 4 rows.
                            Logger.AddLine("Writing new EI_LocalUser instances: " + EI_Plus.LocalUserInstances.Count.ToString());

                            for (int i = 0; i < EI_Plus.LocalUserInstances.Count; i++)
                            {
                                results.Add(new EI_LocalUser(EI_Plus.LocalUserInstances[i].Name,
                                                             EI_Plus.LocalUserInstances[i].Domain,
                                                             EI_Plus.LocalUserInstances[i].Caption,
                                                             EI_Plus.LocalUserInstances[i].Description,
                                                             EI_Plus.LocalUserInstances[i].Disabled,
                                                             EI_Plus.LocalUserInstances[i].FullName,
                                                             EI_Plus.LocalUserInstances[i].Lockout,
                                                             EI_Plus.LocalUserInstances[i].PasswordChangeable,
                                                             EI_Plus.LocalUserInstances[i].PasswordExpires,
                                                             EI_Plus.LocalUserInstances[i].SID,
                                                             EI_Plus.LocalUserInstances[i].WellKnownUser));
                            }
                        }

                        // Written only after a zero setup code, even when the module was disabled.
                        Logger.AddLine("Creating registry entry");
                        Program.CreateRegistryEntry();
                        Logger.AddLogOutro();
                    
                    }
                    else
                        results.Add(new EI_LocalUser("Error", "", "", "", "", "", "", "", "", "",""));
                });
            }
            // After a nonzero setup code, the single row has Name "Error" and empty strings in the
            // other ten properties.
            return results;
        }
    }
}
