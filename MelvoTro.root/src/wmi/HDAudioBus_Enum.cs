/*
 * Gives typed access to HDAudioBus_Enum objects in Root\WMI. Each property reads or writes the
 * wrapped ManagementObject by property name and uses a nullable type, so a missing value shows as
 * null. GetInstances connects, queries and wraps every match.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HDAudioBus_Enum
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
        public byte? NewDeviceState
        {
            get
            {
                // WMI uint8 values come back boxed as byte, which the as cast unwraps. Any other
                // boxed type gives null rather than an exception.
                return ManagementObject["NewDeviceState"] as byte?;
            }
            set
            {
                ManagementObject["NewDeviceState"] = value;
            }
        }
        public byte? OldDeviceState
        {
            get
            {
                return ManagementObject["OldDeviceState"] as byte?;
            }
            set
            {
                ManagementObject["OldDeviceState"] = value;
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
        /// <summary>
        /// obj is stored without a null check. With null, every later property access throws
        /// NullReferenceException.
        /// </summary>
        public HDAudioBus_Enum(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        
        public static IList<HDAudioBus_Enum> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<HDAudioBus_Enum>();

            var managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            managementScope.Connect();
            string queryStr = "select * from HDAudioBus_Enum";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is concatenated as is, so it must be valid WQL for the query to
                // parse, for example "Active = TRUE".
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(managementScope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Get runs the query. Each result becomes its own wrapper around the live
            // ManagementObject, and no matches gives an empty list rather than null.
            foreach (ManagementObject o in searcher.Get())
            {
                results.Add(new HDAudioBus_Enum(o));
            }

            return results;
        }

    }
}
