/*
 * Wraps one Win32_SecuritySettingOwner instance from root\cimv2, reading and writing its Owner and
 * SecuritySetting properties as strings on the held ManagementObject. GetInstances connects, runs
 * a select with an optional where clause and returns one wrapper per result, or an empty list when
 * none match.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;

    public class Win32_SecuritySettingOwner
    {
        
        public ManagementObject ManagementObject { get; set; }
        
        public string Owner
        {
            get
            {
                // The as cast returns null for a null or non-string value.
                return (this.ManagementObject["Owner"] as string);
            }
            set
            {
                // Local change only; no write-back to WMI happens in this class.
                ManagementObject["Owner"] = value;
            }
        }
        
        public string SecuritySetting
        {
            get
            {
                return (this.ManagementObject["SecuritySetting"] as string);
            }
            set
            {
                ManagementObject["SecuritySetting"] = value;
            }
        }

        public Win32_SecuritySettingOwner(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_SecuritySettingOwner> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_SecuritySettingOwner> list = new List<Win32_SecuritySettingOwner>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            string queryString = "select * from Win32_SecuritySettingOwner";
            if (!string.IsNullOrEmpty(filter))
            {
                // A null or empty filter skips the where clause; other text is appended unchanged.
                queryString = queryString + " where " + filter;
            }

            ObjectQuery objQuery = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, objQuery);
            // connectTimeout is minutes: 20 means 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (var baseObj in searcher.Get())
            {
                list.Add(new Win32_SecuritySettingOwner((ManagementObject)baseObj));
            }
            return list;
        }
    }
}
