/*
 * Wraps one Win32_ClientApplicationSetting instance from root\cimv2 and reads or writes its
 * Application and Client properties as strings by name on the held ManagementObject. GetInstances
 * connects to the named computer, runs a select with an optional where clause and returns one
 * wrapper per result.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;

    public class Win32_ClientApplicationSetting
    {
        
        public ManagementObject ManagementObject { get; set; }
        
        public string Application
        {
            get
            {
                // Null when the value is null or not a string.
                return (this.ManagementObject["Application"] as string);
            }
            set
            {
                // Changes only the local object; nothing here commits it to WMI.
                ManagementObject["Application"] = value;
            }
        }
        
        public string Client
        {
            get
            {
                return (this.ManagementObject["Client"] as string);
            }
            set
            {
                ManagementObject["Client"] = value;
            }
        }

        public Win32_ClientApplicationSetting(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_ClientApplicationSetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_ClientApplicationSetting> list = new List<Win32_ClientApplicationSetting>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            string queryString = "select * from Win32_ClientApplicationSetting";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, filter "Client = 'x'" gives select * from
                // Win32_ClientApplicationSetting where Client = 'x'.
                queryString = queryString + " where " + filter;
            }

            ObjectQuery objQuery = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, objQuery);
            // Minutes: the default 20 lets the search run up to 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (var baseObj in searcher.Get())
            {
                list.Add(new Win32_ClientApplicationSetting((ManagementObject)baseObj));
            }
            return list;
        }
    }
}
