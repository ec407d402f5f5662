/*
 * Wraps one Win32_ShortcutSAP instance from root\cimv2 and exposes its Action and Element
 * properties as strings read from and written to the held ManagementObject. GetInstances builds
 * \\computerName\root\cimv2, connects, queries with an optional where clause and wraps every
 * result.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;

    public class Win32_ShortcutSAP
    {
        
        public ManagementObject ManagementObject { get; set; }
        
        public string Action
        {
            get
            {
                // Null for a null or non-string value.
                return (this.ManagementObject["Action"] as string);
            }
            set
            {
                ManagementObject["Action"] = value;
            }
        }
        
        public string Element
        {
            get
            {
                return (this.ManagementObject["Element"] as string);
            }
            set
            {
                ManagementObject["Element"] = value;
            }
        }

        public Win32_ShortcutSAP(ManagementObject obj)
        {
            // No null check; a null obj throws once a property is used.
            ManagementObject = obj;
        }

        public static IList<Win32_ShortcutSAP> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_ShortcutSAP> list = new List<Win32_ShortcutSAP>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            string queryString = "select * from Win32_ShortcutSAP";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString = queryString + " where " + filter;
            }

            ObjectQuery objQuery = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, objQuery);
            // The TimeSpan is in minutes, so the default allows 20 minutes for the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (var baseObj in searcher.Get())
            {
                // The cast throws InvalidCastException for any result that is not a
                // ManagementObject.
                list.Add(new Win32_ShortcutSAP((ManagementObject)baseObj));
            }
            return list;
        }
    }
}
