using Obvilix.Agent.EndpointInsights.WmiUtilities;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Xml.Linq;

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    public partial class EndpointInsightsModule
    {
        #region docking methods (generic)

        /// <summary>
        /// HW_PROFILE_INFO.dwDockInfo and IDConfigDB DockingState: docked when the docked bit is
        /// set and the undocked bit is not.
        /// </summary>
        private const int DOCKINFO_UNDOCKED = 0x1;
        private const int DOCKINFO_DOCKED = 0x2;
        private const int SM_SYSTEMDOCKED = 0x2004;

        /// <summary>
        /// The Plug and Play device each matched XML entry (index into goXML) was found as, filled
        /// by CompareXMLtoWMI for CalculateDockSN.
        /// </summary>
        private static Dictionary<int, string> gsMatchedDeviceIds = new Dictionary<int, string>();

        /// <summary>
        /// Plug and Play devices of the Dock class or named as a dock.
        /// </summary>
        private static bool DockMethodPNP(ref List<Docking_T> DockingList)
        {
            Logger.AddLine("....PNP Method", 1, string.Empty);
            int iIndex = 0;
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(WmiGlobals.cimv2Scope, "SELECT * FROM Win32_PnPEntity WHERE PNPClass = 'Dock' OR Name LIKE '%Dock%'"))
                {
                    foreach (ManagementObject mo in searcher.Get())
                    {
                        iIndex++;
                        Docking_T DockingInfo = new Docking_T();
                        DockingInfo.Name = mo["Name"]?.ToString() ?? DockingInfo.Name;
                        DockingInfo.Description = mo["Description"]?.ToString() ?? DockingInfo.Description;
                        DockingInfo.Manufacturer = mo["Manufacturer"]?.ToString() ?? DockingInfo.Manufacturer;
                        DockingInfo.Model = DockingInfo.Name;
                        DockingInfo.SerialNumber = SerialFromDeviceId(mo["DeviceID"]?.ToString());
                        DockingInfo.Tag = DockingInfo.SerialNumber;
                        DockingInfo.Version = CalculateDockVersion(string.Join(";", (string[])mo["HardwareID"] ?? new string[0]));
                        AddGenericDock(ref DockingList, DockingInfo, "35", iIndex);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                return false;
            }
            return iIndex > 0;
        }

        /// <summary>
        /// The configuration manager's dock state (CM_Is_Dock_Station_Present).
        /// </summary>
        private static bool DockMethodCMIsDock(ref List<Docking_T> DockingList)
        {
            Logger.AddLine("....CM_Is_Dock_Station_Present Method", 1, string.Empty);
            try
            {
                bool bPresent = false;
                CM_Is_Dock_Station_Present(ref bPresent);
                if (!bPresent)
                {
                    return false;
                }
                Docking_T DockingInfo = new Docking_T();
                DockingInfo.Description = "Docking station present";
                AddGenericDock(ref DockingList, DockingInfo, "40", 1);
                return true;
            }
            catch (Exception e)
            {
                Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                return false;
            }
        }

        /// <summary>
        /// The dock state of the current hardware profile (GetCurrentHwProfile).
        /// </summary>
        private static bool DockMethodHWProfile(ref List<Docking_T> DockingList)
        {
            Logger.AddLine("....Hardware Profile Method", 1, string.Empty);
            try
            {
                tHW_Profile_Info profile = new tHW_Profile_Info();
                if (!GetCurrentHwProfile(ref profile) || (profile.dwDockInfo & (DOCKINFO_DOCKED | DOCKINFO_UNDOCKED)) != DOCKINFO_DOCKED)
                {
                    return false;
                }
                Docking_T DockingInfo = new Docking_T();
                DockingInfo.Description = "Docked hardware profile";
                DockingInfo.Name = profile.szHwProfileName;
                DockingInfo.Tag = profile.szHwProfileGuid;
                AddGenericDock(ref DockingList, DockingInfo, "45", 1);
                return true;
            }
            catch (Exception e)
            {
                Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                return false;
            }
        }

        /// <summary>
        /// The current dock recorded by Windows under IDConfigDB\CurrentDockInfo.
        /// </summary>
        private static bool DockMethodRegKey(ref List<Docking_T> DockingList)
        {
            Logger.AddLine("....Registry Key Method", 1, string.Empty);
            try
            {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                using (RegistryKey dockKey = baseKey.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\IDConfigDB\CurrentDockInfo"))
                {
                    if (dockKey == null || (Convert.ToInt32(dockKey.GetValue("DockingState", 0)) & (DOCKINFO_DOCKED | DOCKINFO_UNDOCKED)) != DOCKINFO_DOCKED)
                    {
                        return false;
                    }
                    Docking_T DockingInfo = new Docking_T();
                    DockingInfo.Description = "Docked (IDConfigDB)";
                    DockingInfo.Model = dockKey.GetValue("DockID", DockingInfo.Model).ToString();
                    DockingInfo.SerialNumber = dockKey.GetValue("SerialNumber", DockingInfo.SerialNumber).ToString();
                    DockingInfo.Tag = DockingInfo.SerialNumber;
                    AddGenericDock(ref DockingList, DockingInfo, "50", 1);
                    return true;
                }
            }
            catch (Exception e)
            {
                Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                return false;
            }
        }

        /// <summary>
        /// The docked flag of the system metrics (SM_SYSTEMDOCKED).
        /// </summary>
        private static bool DockMethodSystemMetrics(ref List<Docking_T> DockingList)
        {
            Logger.AddLine("....System Metrics Method", 1, string.Empty);
            try
            {
                if (GetSystemMetrics(SM_SYSTEMDOCKED) == 0)
                {
                    return false;
                }
                Docking_T DockingInfo = new Docking_T();
                DockingInfo.Description = "System docked";
                AddGenericDock(ref DockingList, DockingInfo, "55", 1);
                return true;
            }
            catch (Exception e)
            {
                Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                return false;
            }
        }

        /// <summary>
        /// Stamps a dock found by a generic method (coded source) and adds it.
        /// </summary>
        private static void AddGenericDock(ref List<Docking_T> DockingList, Docking_T DockingInfo, string detectionMethod, int iIndex)
        {
            DockingInfo.EIDR = WmiGlobals.CodedSource;
            DockingInfo.DetectionMethod = detectionMethod;
            DockingInfo.Index = iIndex.ToString();
            DockingInfo.__exists = true;
            DockingList.Add(DockingInfo);
            Logger.AddLine(".......Found: " + DockingList.Count.ToString() + " docking stations.", 1, string.Empty);
        }

        #endregion

        #region docking station XML

        /// <summary>
        /// Loads "Docking Station Detection.xml" from the agent install folder into goXML: one
        /// XMLInfo per DockingStation element, each property from the child element of the same
        /// name. A missing or unreadable file leaves goXML empty.
        /// </summary>
        public static void ReadXMLFile()
        {
            goXML.Clear();
            string path = Path.Combine(WmiGlobals.GetInstallDir(), ComputerUtils.DockingStationFileName);
            try
            {
                foreach (XElement station in XDocument.Load(path).Root.Elements("DockingStation"))
                {
                    goXML.Add(new XMLInfo
                    {
                        Description = (string)station.Element("Description") ?? WmiGlobals.strNotAvailable,
                        DetectMethod = (string)station.Element("DetectMethod") ?? "DeviceID",
                        PNP = (string)station.Element("PNP") ?? string.Empty,
                        EIDR = (string)station.Element("EIDR") ?? WmiGlobals.VendorSource,
                        Manufacturer = (string)station.Element("Manufacturer") ?? WmiGlobals.strNotAvailable,
                        Model = (string)station.Element("Model") ?? WmiGlobals.strNotAvailable,
                        Name = (string)station.Element("Name") ?? WmiGlobals.strNotAvailable
                    });
                }
                Logger.AddLine(".......Read " + goXML.Count.ToString() + " docking stations from " + path, 1, string.Empty);
            }
            catch (Exception e)
            {
                Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + path + ": " + e.Message, 2, string.Empty);
            }
        }

        /// <summary>
        /// Fills giDockingIndices with the goXML entries present on this machine: an entry matches
        /// a Plug and Play device whose DetectMethod property (DeviceID, or the HardwareID list)
        /// starts with the entry's PNP id, ignoring case.
        /// </summary>
        public static void CompareXMLtoWMI()
        {
            giDockingIndices.Clear();
            gsMatchedDeviceIds.Clear();
            if (goXML.Count == 0)
            {
                return;
            }
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(WmiGlobals.cimv2Scope, "SELECT DeviceID, HardwareID FROM Win32_PnPEntity"))
                {
                    foreach (ManagementObject mo in searcher.Get())
                    {
                        string deviceId = mo["DeviceID"]?.ToString();
                        for (int i = 0; i < goXML.Count; i++)
                        {
                            if (giDockingIndices.Contains(i) || string.IsNullOrEmpty(goXML[i].PNP))
                            {
                                continue;
                            }
                            object value = mo[goXML[i].DetectMethod == "HardwareID" ? "HardwareID" : "DeviceID"];
                            IEnumerable<string> ids = value is string[] list ? list : new[] { value?.ToString() ?? string.Empty };
                            if (ids.Any(id => id.StartsWith(goXML[i].PNP, StringComparison.OrdinalIgnoreCase)))
                            {
                                giDockingIndices.Add(i);
                                gsMatchedDeviceIds[i] = deviceId;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
            }
        }

        /// <summary>
        /// The USB revision in a Plug and Play id (REV_mmnn, binary-coded) as "m.nn"; not available
        /// when the id has none.
        /// </summary>
        public static string CalculateDockVersion(string pnp)
        {
            int at = (pnp ?? string.Empty).IndexOf("REV_", StringComparison.OrdinalIgnoreCase);
            if (at < 0 || pnp.Length < at + 8)
            {
                return WmiGlobals.strNotAvailable;
            }
            string rev = pnp.Substring(at + 4, 4);
            if (!rev.All(char.IsDigit))
            {
                return WmiGlobals.strNotAvailable;
            }
            return int.Parse(rev.Substring(0, 2)).ToString() + "." + rev.Substring(2, 2);
        }

        /// <summary>
        /// The serial number of the device matched for goXML entry i.
        /// </summary>
        public static string CalculateDockSN(int i)
        {
            gsMatchedDeviceIds.TryGetValue(i, out string deviceId);
            return SerialFromDeviceId(deviceId);
        }

        /// <summary>
        /// The instance part of a device id (after the last backslash) is the device's serial
        /// number unless Windows generated it, which it marks with an ampersand.
        /// </summary>
        private static string SerialFromDeviceId(string deviceId)
        {
            string instance = deviceId?.Split('\\').Last();
            if (string.IsNullOrEmpty(instance) || instance == deviceId || instance.Contains("&"))
            {
                return WmiGlobals.strNotAvailable;
            }
            return instance;
        }

        #endregion
    }
}
