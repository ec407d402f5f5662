/*
 * Wraps one CIM_SettingContext instance from root\cimv2, exposing its Context and Setting
 * properties as strings on the held ManagementObject. GetInstances connects to the given computer,
 * queries all instances or those matching the optional where clause, and wraps each one.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;

    public class CIM_SettingContext
    {
        
        public ManagementObject ManagementObject { get; set; }
        
        public string Context
        {
            get
            {
                // Gives null when the value is null or not a string.
                return (this.ManagementObject["Context"] as string);
            }
            set
            {
                ManagementObject["Context"] = value;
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

        public CIM_SettingContext(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<CIM_SettingContext> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CIM_SettingContext> list = new List<CIM_SettingContext>();
            // With the default ".", the path is \\.\root\cimv2, the local machine.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            string queryString = "select * from CIM_SettingContext";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString = queryString + " where " + filter;
            }

            ObjectQuery objQuery = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, objQuery);
            // new TimeSpan(0, 20, 0) is 20 minutes; connectTimeout is taken as minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (var baseObj in searcher.Get())
            {
                // The explicit cast throws InvalidCastException for any result that is not a
                // ManagementObject.
                list.Add(new CIM_SettingContext((ManagementObject)baseObj));
            }
            return list;
        }
    }
}
