/*
 * Exposes Active, InstanceName and NdisFddiFramesLost from the WMI class MSNdis_FddiFramesLost in
 * Root\WMI. GetInstances runs a scope connect, builds the query, applies a minute-based timeout
 * and fetches the results, in that order, then wraps each returned object. Property access then
 * goes straight to the wrapped ManagementObject.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSNdis_FddiFramesLost
    {
        /// <summary>
        /// All three properties index this object, so it must be set before any of them is used.
        /// </summary>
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

        public uint? NdisFddiFramesLost
        {
            get
            {
                // Returns null when the value is absent or not boxed as uint, because as does not
                // throw on a type mismatch.
                return ManagementObject["NdisFddiFramesLost"] as uint?;
            }
            set
            {
                ManagementObject["NdisFddiFramesLost"] = value;
            }
        }

        public MSNdis_FddiFramesLost(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_FddiFramesLost> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<MSNdis_FddiFramesLost>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect must succeed before the searcher is built on this scope, and a connection
            // failure throws at this point.
            scope.Connect();

            var query = "select * from MSNdis_FddiFramesLost";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            var objectCollection = searcher.Get();
            foreach (ManagementObject obj in objectCollection)
            {
                // Results are added in the order the searcher enumerates them, and the list is
                // empty if nothing matches.
                instances.Add(new MSNdis_FddiFramesLost(obj));
            }

            return instances;
        }

    }
}
