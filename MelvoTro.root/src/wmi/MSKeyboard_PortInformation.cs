/*
 * Reads keyboard port data from the WMI class MSKeyboard_PortInformation in Root\WMI. GetInstances
 * builds the query, sets its timeout and wraps each returned object. The uint properties then read
 * the wrapped object's values by name and return them as nullable numbers, with null for any value
 * that is missing or of another type.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSKeyboard_PortInformation
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? Active { get { return ManagementObject["Active"] as bool?; } set { ManagementObject["Active"] = value; } }

        public uint? ConnectorType { get { return ManagementObject["ConnectorType"] as uint?; } set { ManagementObject["ConnectorType"] = value; } }

        public uint? DataQueueSize { get { return ManagementObject["DataQueueSize"] as uint?; } set { ManagementObject["DataQueueSize"] = value; } }

        /// <summary>
        /// Reads go to the value stored in the wrapped object. Nothing here calls Get to reload it,
        /// so a later count needs a fresh GetInstances call.
        /// </summary>
        public uint? ErrorCount { get { return ManagementObject["ErrorCount"] as uint?; } set { ManagementObject["ErrorCount"] = value; } }

        public uint? FunctionKeys { get { return ManagementObject["FunctionKeys"] as uint?; } set { ManagementObject["FunctionKeys"] = value; } }

        public uint? Indicators { get { return ManagementObject["Indicators"] as uint?; } set { ManagementObject["Indicators"] = value; } }

        public string InstanceName { get { return ManagementObject["InstanceName"] as string; } set { ManagementObject["InstanceName"] = value; } }

        public MSKeyboard_PortInformation(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<MSKeyboard_PortInformation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSKeyboard_PortInformation> ret = new List<MSKeyboard_PortInformation>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string strQuery = "select * from MSKeyboard_PortInformation";
            if (!string.IsNullOrEmpty(filter)) strQuery += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(strQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objQuery);
            // The value counts minutes: passing 5 gives TimeSpan(0, 5, 0), a five-minute limit on
            // the query.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                // The list keeps the order in which the searcher yields results; no sorting is
                // applied.
                ret.Add(new MSKeyboard_PortInformation(obj));
            }
            return ret;
        }
    }
}
