/*
 * Wraps a single MSNdis_FddiFrameErrors object from Root\WMI, exposing Active, InstanceName and a
 * uint error count by property name. GetInstances connects, runs an optionally filtered select and
 * wraps each object it receives.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_FddiFrameErrors
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? Active
        {
            get { return ManagementObject["Active"] as Nullable<bool>; }
            set { ManagementObject["Active"] = value; }
        }

        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }

        public uint? NdisFddiFrameErrors
        {
            get { return ManagementObject["NdisFddiFrameErrors"] as Nullable<uint>; }
            set { ManagementObject["NdisFddiFrameErrors"] = value; }
        }

        /// <summary>
        /// The constructor accepts any ManagementObject and does not check its class. Reading a
        /// property the object lacks fails when that getter runs.
        /// </summary>
        public MSNdis_FddiFrameErrors(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_FddiFrameErrors> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_FddiFrameErrors> results = new List<MSNdis_FddiFrameErrors>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryString = "select * from MSNdis_FddiFrameErrors";
            // The filter text is used as given. For example, "Active = TRUE" yields "select * from
            // MSNdis_FddiFrameErrors where Active = TRUE".
            if (!String.IsNullOrEmpty(filter)) { queryString += @" where " + filter; }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                results.Add(new MSNdis_FddiFrameErrors(obj));
            }
            return results;
        }
    }
}
