/*
 * Exposes system SKU data as the WMI class EI_WIRE_SKU, keyed by InstanceName, with SystemSKU as a
 * probed value. The static constructor hooks the app-folder assembly resolver so that dependencies
 * load from the agent's install directory. When WMI enumerates, GetWIRESKUDetails runs setup under
 * the current Windows identity. On success, if the SystemSKU module is enabled, it fetches the WMI
 * class, lets EI_Plus populate its list, and copies each entry into a new instance. A nonzero
 * setup code yields a single "Error" instance instead.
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
    /// <summary>
    /// Wire SKU Info
    /// </summary>
    [ManagementEntity(Name = "EI_WIRE_SKU")] // Use class name as WMI class name
    public class EI_WIRE_SKU
    {
        /// <summary>
        /// A static constructor runs once, before the type is first used, so the resolver is
        /// registered before enumeration reaches types from assemblies in the install folder.
        /// </summary>
        static EI_WIRE_SKU()
        {
            AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolver.LoadFromAppFolder;
        }

        /// <summary>
        /// System and Device
        /// </summary>
        [ManagementKey]
        public string InstanceName { get; set; }

        /// <summary>
        /// Begin Attribute Info
        /// Attribute system type - SystemSKU
        /// </summary>
        [ManagementProbe]
        public string SystemSKU { get; set; }

        /// <summary>
        /// Create EI_WIRE_SKU with supplied fields
        /// </summary>
        public EI_WIRE_SKU(string sInstanceName, string sSystemSKU)
        {
            InstanceName = sInstanceName;
            SystemSKU = sSystemSKU;
        }

        /// <summary>
        /// The function that returns the gathered instances
        /// </summary>
        [ManagementEnumerator]
        public static IEnumerable GetWIRESKUDetails()
        {
            // The list is captured by the delegate below; RunImpersonated runs it synchronously,
            // so it is filled before the return.
            var WMIInstancesGathered = new List<EI_WIRE_SKU>();

            using (var identity = WindowsIdentity.GetCurrent())
            {
                WindowsIdentity.RunImpersonated(identity.AccessToken, delegate ()
                {
                    Logger.Component = "EI_WIRE_SKU";

                    // Only a return code of 0 leads to data collection and the registry entry.
                    int returnCode = Program.Main();
                    Logger.AddLine("Return Code from setup: " + returnCode, (uint) LogSeverityLevel.INFORMATIONAL, "");
                    if (returnCode == 0)
                    {
                        Logger.AddLine("================", (uint)LogSeverityLevel.INFORMATIONAL, "");
                        Logger.AddLine("Beginning Data Collection for EI_WIRE_SKU.", (uint)LogSeverityLevel.INFORMATIONAL, "");

                        //Get WMI classes if necessary
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.SystemSKU])
                        {
                            try
                            {
                                // A failure here is logged and swallowed, leaving the dictionary
                                // entry as it was, and PopulateModuleClass still runs.
                                EI_Plus.endpointInsightsScopeClasses["EI_WIRE_SKU"] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_WIRE_SKU");
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine("Failed to get EI_WIRE_SKU class:" + ex.Message, (uint)LogSeverityLevel.ERROR, "");
                            }

                            //See if we need to write values
                            EI_Plus.PopulateModuleClass(EndpointInsightsModuleType.SystemSKU);
                        }

                        //Write WMI instances
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.SystemSKU])
                        {
                            // The module flag is read again after PopulateModuleClass, so
                            // instances are copied only if it is still set.
                            Logger.AddLine("--------", (uint)LogSeverityLevel.INFORMATIONAL, "");
                            ManagementClass wmiClass = EI_Plus.endpointInsightsScopeClasses["EI_WIRE_SKU"];
                            Logger.AddLine("Writing new EI_WIRE_SKU instances.", (uint)LogSeverityLevel.INFORMATIONAL, "");

                            // Each entry of EI_Plus.WIRESKUInstances becomes one new instance; an
                            // empty list returns no instances and logs no error.
                            for (int i = 0; i < EI_Plus.WIRESKUInstances.Count; i++)
                            {
                                WMIInstancesGathered.Add(new EI_WIRE_SKU(EI_Plus.WIRESKUInstances[i].InstanceName, EI_Plus.WIRESKUInstances[i].SystemSKU));
                            }
                        }

                        //Finally note that we've run in the registry.
                        Logger.AddLine("Creating registry entry", (uint)LogSeverityLevel.INFORMATIONAL, "");
                        // This runs on every successful setup, whether or not the SystemSKU module
                        // was enabled.
                        Program.CreateRegistryEntry();

                        Logger.AddLogOutro();
                    }
                    else
                    {
                        // WMI consumers see setup failure as one instance named "Error" with an
                        // empty SKU.
                        WMIInstancesGathered.Add(new EI_WIRE_SKU("Error", ""));
                    }
                });
            }

            return WMIInstancesGathered;
        }
    }
}
