/*
 * Lists WDMClassesOfDriver instances from Root\WMI on the given machine and exposes their class
 * name, driver and the two date-time halves. GetInstances connects, runs the select with any WQL
 * condition appended and wraps each result. The accessors read and write through the wrapped
 * object.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Collections;

namespace MelvoTro.root.wmi
{
    public class WDMClassesOfDriver
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public WDMClassesOfDriver(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<WDMClassesOfDriver> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {

            List<WDMClassesOfDriver> result = new List<WDMClassesOfDriver>();
            var scope = new System.Management.ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            string query_text = "select * from WDMClassesOfDriver";

            if (!string.IsNullOrEmpty(filter))
            {
                query_text += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(query_text);

            var searcher = new System.Management.ManagementObjectSearcher(scope, query);

            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // One wrapper is added for each returned object. An empty result gives an empty list,
            // not null.
            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                result.Add(new WDMClassesOfDriver(obj));
            }

            return result;
        }
        public string ClassName
        {
            // ClassName and Driver return the stored string, or null when it is missing.
            get { return ManagementObject["ClassName"] as string; }
            set { ManagementObject["ClassName"] = value; }
        }
        public string Driver
        {
            get { return ManagementObject["Driver"] as string; }
            set { ManagementObject["Driver"] = value; }
        }
        /// <summary>
        /// HighDateTime and LowDateTime are read as two separate uint? values and are not combined
        /// here. A caller that joins them must handle either half being null.
        /// </summary>
        public uint? HighDateTime
        {
            get { return ManagementObject["HighDateTime"] as uint?; }
            set { ManagementObject["HighDateTime"] = value; }
        }
        public uint? LowDateTime
        {
            get { return ManagementObject["LowDateTime"] as uint?; }
            set { ManagementObject["LowDateTime"] = value; }
        }
    }
}
