/*
 * Wraps one Win32_ODBCDriverAttribute instance from root\cimv2, reading and writing its Check and
 * Setting properties as strings by name. GetInstances opens \\computerName\root\cimv2, runs a
 * select with an optional where clause and returns one wrapper per result in the order the
 * searcher yields them.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;

    public class Win32_ODBCDriverAttribute
    {
        
        public ManagementObject ManagementObject { get; set; }
        
        public string Check
        {
            get
            {
                // Gives null for a null or non-string value.
                return (this.ManagementObject["Check"] as string);
            }
            set
            {
                ManagementObject["Check"] = value;
            }
        }
        
        public string Setting
        {
            get
            {
                return (this.ManagementObject["Setting"] as string);
            }
            set
            {
                ManagementObject["Setting"] = value;
            }
        }

        public Win32_ODBCDriverAttribute(ManagementObject obj)
        {
            // No null check on obj.
            ManagementObject = obj;
        }

        public static IList<Win32_ODBCDriverAttribute> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_ODBCDriverAttribute> list = new List<Win32_ODBCDriverAttribute>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            string queryString = "select * from Win32_ODBCDriverAttribute";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString = queryString + " where " + filter;
            }

            ObjectQuery objQuery = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, objQuery);
            // connectTimeout fills the minutes slot and applies to the search, set after Connect
            // has already run.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (var baseObj in searcher.Get())
            {
                // The cast throws InvalidCastException for any item that is not a
                // ManagementObject.
                list.Add(new Win32_ODBCDriverAttribute((ManagementObject)baseObj));
            }
            return list;
        }
    }
}
