/*
 * Wraps MSNdis_StatusHDSplitCurrentConfig objects from Root\WMI. The configuration arrives as a
 * byte array with a separate element count, and each property reads or writes the held
 * ManagementObject by name. GetInstances connects to the given machine, selects the class with an
 * optional where clause, and returns one wrapper per object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_StatusHDSplitCurrentConfig
    {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get
            {
                return ManagementObject["Active"] as bool?;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
        public byte?[] HDSplitCurrentConfig
        {
            get
            {
                // The byte array is produced from the raw value by
                // CIM_VolatileStorage.ToNullableByteArray. Its contents are not parsed here.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["HDSplitCurrentConfig"]);
            }
            set
            {
                ManagementObject["HDSplitCurrentConfig"] = value;
            }
        }
        public string InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as string;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }
        public uint? NumberElements
        {
            get
            {
                // NumberElements is read as uint?. Null means the object holds no such value, not
                // that the count is zero.
                return ManagementObject["NumberElements"] as uint?;
            }
            set
            {
                ManagementObject["NumberElements"] = value;
            }
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        public ulong? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as ulong?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        public MSNdis_StatusHDSplitCurrentConfig(ManagementObject obj)
        {
            // obj is not validated here; the first property access is what touches it.
            ManagementObject = obj;
        }

        
        public static IList<MSNdis_StatusHDSplitCurrentConfig> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<MSNdis_StatusHDSplitCurrentConfig>();

            // The scope path is built by plain concatenation, so a computerName of "." gives
            // \\.\Root\WMI.
            var managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            managementScope.Connect();
            string queryStr = "select * from MSNdis_StatusHDSplitCurrentConfig";
            if (!string.IsNullOrEmpty(filter))
            {
                // An empty or null filter skips this branch, and every instance of the class is
                // returned.
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(managementScope, query);
            // The connectTimeout value fills the minutes slot of the TimeSpan, so 20 means twenty
            // minutes for the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject o in searcher.Get())
            {
                // Each search result becomes a new wrapper that shares that ManagementObject.
                results.Add(new MSNdis_StatusHDSplitCurrentConfig(o));
            }

            return results;
        }

    }
}
