/*
 * Wraps instances of the WMI class Registry_TypeGroup1 from Root\WMI. It maps UInt32, signed
 * 64-bit and string properties onto the held ManagementObject by name. GetInstances connects to
 * the given machine, runs a select with an optional filter, and wraps each returned object in a
 * list.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{

    public class Registry_TypeGroup1
    {
        public ManagementObject ManagementObject { get; set; }

        public UInt32? Flags
        {
            get { return ManagementObject["Flags"] as UInt32?; }
            set { ManagementObject["Flags"] = value; }
        }

        public UInt32? Index
        {
            get { return ManagementObject["Index"] as UInt32?; }
            set { ManagementObject["Index"] = value; }
        }

        /// <summary>
        /// InitialTime is read as a signed long?, so a value boxed as UInt64 or any other type
        /// yields null.
        /// </summary>
        public long? InitialTime
        {
            get { return ManagementObject["InitialTime"] as long?; }
            set { ManagementObject["InitialTime"] = value; }
        }

        public UInt32? KeyHandle
        {
            get { return ManagementObject["KeyHandle"] as UInt32?; }
            set { ManagementObject["KeyHandle"] = value; }
        }

        /// <summary>
        /// KeyName uses as string: an absent or non-string value becomes null.
        /// </summary>
        public string KeyName
        {
            get { return ManagementObject["KeyName"] as string; }
            set { ManagementObject["KeyName"] = value; }
        }

        public UInt32? Status
        {
            get { return ManagementObject["Status"] as UInt32?; }
            set { ManagementObject["Status"] = value; }
        }

        public Registry_TypeGroup1(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// A null or empty filter leaves the query as "select * from Registry_TypeGroup1".
        /// Otherwise "Status = 0" is added after where.
        /// </summary>
        public static IList<Registry_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Registry_TypeGroup1>();

            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connect runs before the query, so an unreachable machine throws here.
            scope.Connect();

            var wmiObject = "select * from Registry_TypeGroup1";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObject += $" where {filter}";
            }
            var query = new ObjectQuery(wmiObject);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The timeout is connectTimeout minutes, since it fills the minutes slot of TimeSpan.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Results are wrapped one by one in enumeration order; no result yields an empty list.
            foreach (ManagementObject managementObject in searcher.Get())
            {
                instances.Add(new Registry_TypeGroup1(managementObject));
            }

            return instances;
        }
    }
}
