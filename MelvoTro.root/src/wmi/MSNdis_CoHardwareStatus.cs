/*
 * Wraps a single MSNdis_CoHardwareStatus object from Root\WMI and exposes Active, InstanceName and
 * a uint status read by name. GetInstances connects to the given computer, queries the class and
 * wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_CoHardwareStatus
    {
        /// <summary>
        /// This property is public and settable, so a wrapper can be pointed at another object.
        /// Neither this setter nor the constructor checks for null.
        /// </summary>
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

        public uint? NdisCoHardwareStatus
        {
            get { return ManagementObject["NdisCoHardwareStatus"] as Nullable<uint>; }
            set { ManagementObject["NdisCoHardwareStatus"] = value; }
        }

        public MSNdis_CoHardwareStatus(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_CoHardwareStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_CoHardwareStatus> results = new List<MSNdis_CoHardwareStatus>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryString = "select * from MSNdis_CoHardwareStatus";
            // A null filter and an empty filter both skip the where clause, so the query returns
            // every instance of the class.
            if (!String.IsNullOrEmpty(filter)) { queryString += @" where " + filter; }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The limit is in minutes, because connectTimeout fills the minutes slot of the
            // TimeSpan.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                results.Add(new MSNdis_CoHardwareStatus(obj));
            }
            return results;
        }
    }
}
