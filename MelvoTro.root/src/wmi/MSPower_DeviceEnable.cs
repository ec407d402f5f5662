/*
 * Reads MSPower_DeviceEnable instances from Root\WMI and changes them in memory. GetInstances
 * connects, queries and wraps each result. Active, Enable and InstanceName then read and write
 * named values on the wrapped ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Collections;

namespace MelvoTro.root.wmi
{
    public class MSPower_DeviceEnable
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public MSPower_DeviceEnable(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSPower_DeviceEnable> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {

            List<MSPower_DeviceEnable> result = new List<MSPower_DeviceEnable>();
            var scope = new System.Management.ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            string query_text = "select * from MSPower_DeviceEnable";

            // A null or empty filter leaves out the where clause, and every instance is returned.
            // Any other text is appended as it stands, so it must be a complete WQL condition such
            // as Enable = TRUE.
            if (!string.IsNullOrEmpty(filter))
            {
                query_text += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(query_text);

            using (var searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var collection = searcher.Get())
                {
                    foreach (System.Management.ManagementObject obj in collection)
                    {
                        result.Add(new MSPower_DeviceEnable(obj));
                    }
                }
            }

            return result;
        }
        public bool? Active
        {
            // as bool? gives null both when the value is missing and when it is boxed as another
            // type.
            get { return ManagementObject["Active"] as bool?; }
            // Assigning a value changes only the in-memory object. A Put call on ManagementObject
            // is needed to write it back to WMI.
            set { ManagementObject["Active"] = value; }
        }
        public bool? Enable
        {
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
