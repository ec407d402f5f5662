/*
 * Wraps an instance of the WMI class Registry_V1_TypeGroup1 in Root\WMI, with typed properties for
 * its elapsed time, flags, index, key handle, key name and status. GetInstances builds the
 * namespace path from a machine name, runs a WQL select with an optional condition, and wraps
 * every returned object.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Registry_V1_TypeGroup1
    {
        public ManagementObject ManagementObject
        { get; set; }

        public long? ElapsedTime
        {
            // Read as a 64-bit signed value, so a value stored as any other type, such as ulong,
            // reads as null.
            get { return ManagementObject["ElapsedTime"] as long?; }
            set { ManagementObject["ElapsedTime"] = value; }
        }

        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? Index
        {
            get { return ManagementObject["Index"] as uint?; }
            set { ManagementObject["Index"] = value; }
        }

        public uint? KeyHandle
        {
            get { return ManagementObject["KeyHandle"] as uint?; }
            set { ManagementObject["KeyHandle"] = value; }
        }

        public string KeyName
        {
            // Null when the key name holds no value.
            get { return ManagementObject["KeyName"] as string; }
            set { ManagementObject["KeyName"] = value; }
        }

        public uint? Status
        {
            get { return ManagementObject["Status"] as uint?; }
            set { ManagementObject["Status"] = value; }
        }

        public Registry_V1_TypeGroup1(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Registry_V1_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Registry_V1_TypeGroup1>();
            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string queryStr = "select * from Registry_V1_TypeGroup1";
            if (!string.IsNullOrEmpty(filter))
            {
                // The condition is appended verbatim; for example, "Status = 0" produces "select *
                // from Registry_V1_TypeGroup1 where Status = 0".
                queryStr += " where " + filter;
            }
            var query = new System.Management.ObjectQuery(queryStr);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Each result is wrapped as it is enumerated, and no results gives an empty list.
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new Registry_V1_TypeGroup1(obj));
            }

            return instances;
        }
    }
}
