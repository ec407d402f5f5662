/*
 * Wraps one Win32_LogicalFileOwner instance from root\cimv2, exposing its Owner and
 * SecuritySetting properties as strings on the held ManagementObject. GetInstances connects,
 * queries with an optional where clause and wraps each returned object, giving an empty list when
 * none match.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;

    public class Win32_LogicalFileOwner
    {
        
        public ManagementObject ManagementObject { get; set; }
        
        public string Owner
        {
            get
            {
                // The as cast yields null for a null or non-string value instead of throwing.
                return (this.ManagementObject["Owner"] as string);
            }
            set
            {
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

        public Win32_LogicalFileOwner(ManagementObject obj)
        {
            // Stores obj as given; a null obj makes every property throw later.
            ManagementObject = obj;
        }

        public static IList<Win32_LogicalFileOwner> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_LogicalFileOwner> list = new List<Win32_LogicalFileOwner>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect throws if the computer or namespace cannot be reached, before any query is
            // built.
            scope.Connect();

            string queryString = "select * from Win32_LogicalFileOwner";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString = queryString + " where " + filter;
            }

            ObjectQuery objQuery = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, objQuery);
            // The TimeSpan's middle argument is minutes, so 20 means 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (var baseObj in searcher.Get())
            {
                list.Add(new Win32_LogicalFileOwner((ManagementObject)baseObj));
            }
            return list;
        }
    }
}
