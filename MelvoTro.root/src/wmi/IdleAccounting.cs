/*
 * Wraps one IdleAccounting object from Root\WMI, reading and writing its counters, start time and
 * state array by property name on the held ManagementObject. GetInstances builds the scope path
 * from the machine name, connects, and queries the class with an optional where clause. It returns
 * one wrapper per result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class IdleAccounting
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
        public uint? ResetCount
        {
            get
            {
                // uint32 properties arrive boxed as uint. The as cast returns null when the
                // property holds no value.
                return ManagementObject["ResetCount"] as uint?;
            }
            set
            {
                ManagementObject["ResetCount"] = value;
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
        public ulong? StartTime
        {
            get
            {
                return ManagementObject["StartTime"] as ulong?;
            }
            set
            {
                ManagementObject["StartTime"] = value;
            }
        }
        public object[] State
        {
            get
            {
                // as object[] succeeds for arrays of reference types through array covariance. It
                // returns null for an array of a value type such as uint[].
                return ManagementObject["State"] as object[];
            }
            set
            {
                // The array is assigned to the local object only. It reaches WMI only if Put is
                // later called on ManagementObject.
                ManagementObject["State"] = value;
            }
        }
        public uint? StateCount
        {
            get
            {
                return ManagementObject["StateCount"] as uint?;
            }
            set
            {
                ManagementObject["StateCount"] = value;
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
        public uint? TotalTransitions
        {
            get
            {
                return ManagementObject["TotalTransitions"] as uint?;
            }
            set
            {
                ManagementObject["TotalTransitions"] = value;
            }
        }
        public IdleAccounting(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        
        public static IList<IdleAccounting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<IdleAccounting>();

            // For computerName "srv1" the path is \\srv1\Root\WMI. The default "." targets the
            // local machine.
            var managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            managementScope.Connect();
            string queryStr = "select * from IdleAccounting";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(managementScope, query);
            // The second TimeSpan argument is minutes, so a connectTimeout of 5 gives a
            // five-minute limit on the search, not on Connect.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject o in searcher.Get())
            {
                results.Add(new IdleAccounting(o));
            }

            // The list holds wrappers in the order the searcher enumerated them. It is empty when
            // no instance matches.
            return results;
        }

    }
}
