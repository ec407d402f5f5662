/*
 * Wraps SystemConfig_V2 rows from Root\WMI, exposing the single Flags value of each as a uint?
 * that is null when absent or boxed as another type. GetInstances connects, runs a select-all
 * query optionally narrowed by a condition, and returns one wrapper per row.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;



    public class SystemConfig_V2
    {
        public SystemConfig_V2(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Properties
        public ManagementObject ManagementObject { get; set; }
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }
        #endregion
        public static IList<SystemConfig_V2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SystemConfig_V2> coll = new List<SystemConfig_V2>();
            // "." targets the local machine; any other name is inserted into the path as given.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");

            scope.Connect();

            string queryString = @"select * from SystemConfig_V2";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);

            ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);

            // connectTimeout 20 becomes TimeSpan(0, 20, 0), a 20-minute search limit.
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject queryObj in managementObjectSearcher.Get())
            {
                coll.Add(new SystemConfig_V2(queryObj));
            }
            return coll;
        }
    }


}
