/*
 * Exposes one WMI class whose instances report the state of each module on the local machine. When
 * WMI enumerates the class, GetERInstanceDetails runs setup through Program.Main, calls
 * Program.CheckForUsersOverXDays, then asks Program.GetEIInstances about every module name. The
 * answer is read out of the shared Program.EI_Objects table, so each read must directly follow the
 * call that fills it.
 */
using Obvilix.Agent.EndpointInsights.WmiUtilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Management.Instrumentation;
using System.Security.Principal;


namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    [ManagementEntity(Name = "EI")]
    public class EI
    {
        #region static ctors and dtors
        /// <summary>
        /// Runs once, before the first use of EI, and adds LoadFromAppFolder to the AppDomain's
        /// AssemblyResolve event, so assemblies the runtime cannot find are offered to that
        /// handler.
        /// </summary>
        static EI()
        {
            // You MUST call the AccemblyResolver for every exposed class in every WMI Provider. Otherwise the assembly resolution won't work!!!
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver.LoadFromAppFolder);
        }
        #endregion

        /// <summary>
        /// Copies each argument into its matching property with no checks, so nulls pass straight
        /// through.
        /// </summary>
        public EI(string sModule, string sEnabled, string sError, DateTime dLastRunDate, string sLastUser, string sEIVersion, string sLicense, string sLogFileLocation)
        {
            Module = sModule;
            Enabled = sEnabled;
            Error = sError;
            LastRunDate = dLastRunDate;
            LastUser = sLastUser;
            EIVersion = sEIVersion;
            License = sLicense;
            LogFileLocation = sLogFileLocation;
        }

        #region ManagementKeys

        /// <summary>
        /// Module and Enabled together form the WMI key, so two instances are distinct only if one
        /// of these differs.
        /// </summary>
        [ManagementKey]
        public string Module { get; set; }

        [ManagementKey]
        public string Enabled { get; set; }
        #endregion

        // These properties must match (tied to method getter) the ManagementProbe enabled attributes in the .mof file
        #region ManagementProbes Properties
        [ManagementProbe]
        public string Error { get; set; }

        [ManagementProbe]
        public DateTime LastRunDate { get; set; }

        [ManagementProbe]
        public string LastUser { get; set; }

        [ManagementProbe]
        public string EIVersion { get; set; }

        [ManagementProbe]
        public string License { get; set; }

        [ManagementProbe]
        public string LogFileLocation { get; set; }

        #endregion ManagementProbes Properties

        // Map to static method in .mof file (@"Root/DPS:DCAInfo.AgentName=@""%YourAgentName%""")
        // This is the Static Method Provider
        [ManagementEnumerator]
        public static System.Collections.IEnumerable GetERInstanceDetails()
        {
            // Filled inside the impersonated delegate; RunImpersonated runs it synchronously, so
            // the list is complete when it is returned.
            List<EI> results = new List<EI>();

            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                //get the identity token
                var userToken = identity.AccessToken;

                // The whole collection runs under the token of the identity already executing this
                // code.
                WindowsIdentity.RunImpersonated(userToken, () =>
                {
                    Logger.Component = "EI";
                    Logger.Initialize(WmiGlobals.ProductName, ComputerUtils.NamespaceName, false);

                    // The status is only logged; unlike the other providers, collection continues
                    // whatever value it returns.
                    int iStatus = Program.Main();
                    Logger.AddLine("Return Code from setup: " + iStatus.ToString(), 1, "");

                    try
                    {
                        // A failure here is logged at level 3 and swallowed, so module reporting
                        // still runs.
                        Program.CheckForUsersOverXDays();
                    }
                    catch (Exception ex)
                    {
                        Logger.AddLine("Error:  " + ex.Message, 3, "");
                    }
                    // By name: the Instances keys are the class names, which ToString need not give for a module
                    foreach (string module in Enum.GetNames(typeof(EndpointInsightsModuleType)))
                    {
                        bool exists = false;
                        // exists is set by reference; when it is true, Program.EI_Objects holds
                        // that module's values, which the next statements read by field name.
                        Program.GetEIInstances(module.ToString(), ref exists);
                        Logger.AddLine(module.ToString() + " exists: " + exists.ToString(), 1, "");
                        if (exists == true)
                        {
                            // A null LastRunDate becomes DateTime.MinValue, while a value that
                            // cannot be read as a date throws. Each ToString() needs a non-null
                            // entry, and any throw ends the delegate and the whole enumeration.
                            results.Add(new EI(Program.EI_Objects["Module"].ToString(), Program.EI_Objects["Enabled"].ToString(), Program.EI_Objects["Error"].ToString(), Convert.ToDateTime(Program.EI_Objects["LastRunDate"]), Program.EI_Objects["LastUser"].ToString(), Program.EI_Objects["EIVersion"].ToString(), Program.EI_Objects["License"].ToString(), Program.EI_Objects["LogFileLocation"].ToString()));
                        }
                    }
                    Logger.AddLogOutro();
                });
                // Returned from inside the using block, so the identity is disposed only after the
                // list is handed back; modules that do not exist add nothing to it.
                return results;
            }
        }
    }  // public class EI
}
