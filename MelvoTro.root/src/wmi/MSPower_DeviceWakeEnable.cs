/*
 * Lists MSPower_DeviceWakeEnable instances from Root\WMI on the given machine and exposes three of
 * their properties. GetInstances connects first, then runs the select with any filter appended.
 * Each ManagementObject it returns is wrapped. The property accessors read and write directly
 * through the wrapped object's indexer.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Collections;

namespace MelvoTro.root.wmi
{
    public class MSPower_DeviceWakeEnable
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public MSPower_DeviceWakeEnable(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSPower_DeviceWakeEnable> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {

            List<MSPower_DeviceWakeEnable> result = new List<MSPower_DeviceWakeEnable>();
            var scope = new System.Management.ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            string query_text = "select * from MSPower_DeviceWakeEnable";

            // With an empty filter the query stays "select * from MSPower_DeviceWakeEnable". With
            // a filter such as Active = TRUE it becomes "select * from MSPower_DeviceWakeEnable
            // where Active = TRUE".
            if (!string.IsNullOrEmpty(filter))
            {
                query_text += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(query_text);

            var searcher = new System.Management.ManagementObjectSearcher(scope, query);

            // The timeout is counted in minutes, so a connectTimeout of 5 gives a five-minute
            // limit for the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                result.Add(new MSPower_DeviceWakeEnable(obj));
            }

            return result;
        }
        public bool? Active
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        public bool? Enable
        {
            // Enable reads as null instead of false when the value is missing, so callers must
            // handle three states.
            get { return ManagementObject["Enable"] as bool?; }
            set { ManagementObject["Enable"] = value; }
        }
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
    }
}
