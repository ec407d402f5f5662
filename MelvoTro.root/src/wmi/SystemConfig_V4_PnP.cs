/*
 * Wraps an instance of the WMI class SystemConfig_V4_PnP in Root\WMI, exposing a device's class
 * GUID, description, ID, flags, friendly name, PDO name, service name, and its upper and lower
 * filter lists with their counts. GetInstances connects to a machine's Root\WMI namespace, selects
 * each instance that meets an optional WQL condition, and returns them wrapped. Every property
 * then reads or writes the stored object by name.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class SystemConfig_V4_PnP
    {
        public ManagementObject ManagementObject
        { get; set; }

        public object ClassGuid
        {
            // Returned as the raw boxed value without conversion, so callers must cast it to
            // whatever type the object holds.
            get { return ManagementObject["ClassGuid"]; }
            set { ManagementObject["ClassGuid"] = value; }
        }

        public string DeviceDescription
        {
            get { return ManagementObject["DeviceDescription"] as string; }
            set { ManagementObject["DeviceDescription"] = value; }
        }

        public string DeviceID
        {
            get { return ManagementObject["DeviceID"] as string; }
            set { ManagementObject["DeviceID"] = value; }
        }

        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public string FriendlyName
        {
            get { return ManagementObject["FriendlyName"] as string; }
            set { ManagementObject["FriendlyName"] = value; }
        }

        public string[] LowerFilters
        {
            // Null when the value is empty or not stored as a string array; nothing here checks
            // the array against LowerFiltersCount.
            get { return ManagementObject["LowerFilters"] as string[]; }
            set { ManagementObject["LowerFilters"] = value; }
        }

        public uint? LowerFiltersCount
        {
            // The count is a separate property from the array, so setting one through this class
            // leaves the other unchanged.
            get { return ManagementObject["LowerFiltersCount"] as uint?; }
            set { ManagementObject["LowerFiltersCount"] = value; }
        }

        public string PdoName
        {
            get { return ManagementObject["PdoName"] as string; }
            set { ManagementObject["PdoName"] = value; }
        }

        public string ServiceName
        {
            get { return ManagementObject["ServiceName"] as string; }
            set { ManagementObject["ServiceName"] = value; }
        }

        public string[] UpperFilters
        {
            get { return ManagementObject["UpperFilters"] as string[]; }
            set { ManagementObject["UpperFilters"] = value; }
        }

        public uint? UpperFiltersCount
        {
            get { return ManagementObject["UpperFiltersCount"] as uint?; }
            set { ManagementObject["UpperFiltersCount"] = value; }
        }

        /// <summary>
        /// Keeps the given object as is, and every property reads from it.
        /// </summary>
        public SystemConfig_V4_PnP(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<SystemConfig_V4_PnP> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<SystemConfig_V4_PnP>();
            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string queryStr = "select * from SystemConfig_V4_PnP";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, the filter "Flags = 0" yields "select * from SystemConfig_V4_PnP
                // where Flags = 0".
                queryStr += " where " + filter;
            }
            var query = new System.Management.ObjectQuery(queryStr);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new SystemConfig_V4_PnP(obj));
            }

            return instances;
        }
    }
}
