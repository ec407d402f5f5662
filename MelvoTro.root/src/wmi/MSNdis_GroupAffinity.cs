/*
 * Wraps a single MSNdis_GroupAffinity object from Root\WMI. Unlike most wrappers here, it has no
 * Active or InstanceName, only Group, Mask and a Reserved array. GetInstances queries the class
 * and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_GroupAffinity
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? Group
        {
            get { return ManagementObject["Group"] as Nullable<uint>; }
            set { ManagementObject["Group"] = value; }
        }

        /// <summary>
        /// as Nullable&lt;ulong&gt; unboxes only a UInt64. Any other stored type reads as null.
        /// </summary>
        public ulong? Mask
        {
            get { return ManagementObject["Mask"] as Nullable<ulong>; }
            set { ManagementObject["Mask"] = value; }
        }

        public uint?[] Reserved
        {
            // The array goes through the shared CIM_VolatileStorage.ToNullableUIntArray helper,
            // while the setter stores the given uint?[] directly.
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["Reserved"]); }
            set { ManagementObject["Reserved"] = value; }
        }

        public MSNdis_GroupAffinity(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_GroupAffinity> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_GroupAffinity> results = new List<MSNdis_GroupAffinity>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // The connection to \\computerName\Root\WMI must succeed before the query runs,
            // otherwise Connect throws.
            scope.Connect();
            string queryString = "select * from MSNdis_GroupAffinity";
            if (!String.IsNullOrEmpty(filter)) { queryString += @" where " + filter; }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                results.Add(new MSNdis_GroupAffinity(obj));
            }
            return results;
        }
    }
}
