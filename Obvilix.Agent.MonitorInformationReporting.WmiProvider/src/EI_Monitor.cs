namespace Obvilix.Agent.MonitorInformationReporting.WmiProvider
{
    using Microsoft.Win32;

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;
    using System.Management.Instrumentation;
    using System.Security.Principal;

    using Obvilix.Agent.EndpointInsights.WmiUtilities;

    /// <summary>
    /// One row per monitor (root\wmi WmiMonitorID), chosen by the Monitor registry settings:
    /// ActiveMonitorFilter "ALL" reports every monitor, any other value the active ones only;
    /// generic monitors without EDID (Default_Monitor) only with IncludeDefault; SwapSerial reports
    /// the numeric serial of the EDID header instead of the serial text.
    /// </summary>
    [ManagementEntity(Name = "EI_Monitor")]
    public class EI_Monitor
    {
        static EI_Monitor()
        {
            // You MUST call the AssemblyResolver for every exposed class in every WMI Provider.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver.LoadFromAppFolder);
        }

        public EI_Monitor(string sMonitorName, string sPNPID, string sManufacturer, string sProductCode, string sSerial, string sUserFriendlyName, string sYearOfManufacture, bool bActive)
        {
            EI_MonitorName = sMonitorName;
            PNPID = sPNPID;
            Manufacturer = sManufacturer;
            ProductCode = sProductCode;
            Serial_Number = sSerial;
            UserFriendlyName = sUserFriendlyName;
            YearOfManufacture = sYearOfManufacture;
            Active = bActive;
        }

        [ManagementKey]
        public string EI_MonitorName { get; set; }

        [ManagementKey]
        public string PNPID { get; set; }

        [ManagementProbe]
        public string Manufacturer { get; set; }

        [ManagementProbe]
        public string ProductCode { get; set; }

        [ManagementProbe]
        public string Serial_Number { get; set; }

        [ManagementProbe]
        public string UserFriendlyName { get; set; }

        [ManagementProbe]
        public string YearOfManufacture { get; set; }

        [ManagementProbe]
        public bool Active { get; set; }

        [ManagementEnumerator]
        public static IEnumerable GetMonitors()
        {
            List<EI_Monitor> results = new List<EI_Monitor>();

            using (var wi = WindowsIdentity.GetCurrent())
            {
                WindowsIdentity.RunImpersonated(
                    wi.AccessToken,
                    () =>
                    {
                        Logger.Initialize(WmiGlobals.ProductName, MonitorUtils.NamespaceName);
                        Logger.Component = MonitorUtils.MonitorClassName;
                        MonitorUtils.ReadDefaultsFromRegistry();

                        if (!Licensing.ValidEndpointInsightsLicense())
                        {
                            Logger.AddLine("A valid license was not found", 3);
                            // One row that shows the licence state, as EI_Monitor_CRes does.
                            results.Add(new EI_Monitor("License Key Expired", "0", "License Key Expired", "0", "License Key Expired", "License Key Expired", "0", false));
                            return;
                        }

                        try
                        {
                            using (var moClass = new ManagementClass("root\\wmi:WmiMonitorID"))
                            {
                                foreach (ManagementObject mo in moClass.GetInstances())
                                {
                                    // InstanceName: "DISPLAY\<monitor name>\<PNP id>_<n>".
                                    string[] parts = mo["InstanceName"].ToString().Split('\\');
                                    string sName = parts.Length > 1 ? parts[1] : parts[0];
                                    string sInstance = parts.Length > 2 ? parts[2] : string.Empty;
                                    string sPNPID = sInstance.Length > 2 ? sInstance.Substring(0, sInstance.Length - 2) : sInstance;
                                    bool bActive = Convert.ToBoolean(mo["Active"]);

                                    if (MonitorUtils.ActiveMonitorFilter != MonitorUtils.ActiveMonitorFilterRegDefault && !bActive)
                                    {
                                        continue;
                                    }
                                    if (!MonitorUtils.IncludeDefaultMonitors && sName.Equals("Default_Monitor", StringComparison.OrdinalIgnoreCase))
                                    {
                                        continue;
                                    }

                                    string sSerial = MonitorUtils.SwapSerialNumber ? EdidSerialNumber(sName, sPNPID) : Text(mo["SerialNumberID"]);
                                    results.Add(new EI_Monitor(sName, sPNPID, Text(mo["ManufacturerName"]), Text(mo["ProductCodeID"]), sSerial,
                                        Text(mo["UserFriendlyName"]), mo["YearOfManufacture"]?.ToString() ?? "0", bActive));
                                    Logger.AddLine("Monitor: " + sName + " SN: " + sSerial);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.AddLine($"Error in GetMonitors: {ex.Message}", 3);
                        }
                        Logger.AddLogOutro();
                    });
            }

            return results;
        }

        /// <summary>
        /// The text of a WmiMonitorID code-unit array, zero padding dropped.
        /// </summary>
        private static string Text(object codeUnits)
        {
            return codeUnits is ushort[] units ? new string(units.Where(u => u != 0).Select(u => (char)u).ToArray()) : "n/a";
        }

        /// <summary>
        /// The serial number of the EDID header (bytes 12 to 15, little endian) kept by Plug and
        /// Play for the monitor; "n/a" without one.
        /// </summary>
        private static string EdidSerialNumber(string sName, string sPNPID)
        {
            using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            using (var key = baseKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\DISPLAY\\" + sName + "\\" + sPNPID + "\\Device Parameters"))
            {
                return key?.GetValue("EDID") is byte[] edid && edid.Length >= 16 ? BitConverter.ToUInt32(edid, 12).ToString() : "n/a";
            }
        }
    }
}
