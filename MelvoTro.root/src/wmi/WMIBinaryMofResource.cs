/*
 * Lists WMIBinaryMofResource instances from Root\WMI and exposes their name, processed flag and
 * date-time halves. GetInstances connects to the target machine, runs the select with an optional
 * condition and wraps each object. The properties read and write named values on the wrapped
 * ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Collections;

namespace MelvoTro.root.wmi
{
    public class WMIBinaryMofResource
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public WMIBinaryMofResource(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<WMIBinaryMofResource> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {

            List<WMIBinaryMofResource> result = new List<WMIBinaryMofResource>();
            var scope = new System.Management.ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            string query_text = "select * from WMIBinaryMofResource";

            if (!string.IsNullOrEmpty(filter))
            {
                // For example, the filter "MofProcessed = FALSE" gives "select * from
                // WMIBinaryMofResource where MofProcessed = FALSE".
                query_text += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(query_text);

            var searcher = new System.Management.ManagementObjectSearcher(scope, query);

            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                result.Add(new WMIBinaryMofResource(obj));
            }

            return result;
        }
        /// <summary>
        /// The high and low halves come back as separate uint? values. Neither is checked against
        /// the other, and they are not joined here.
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
        public bool? MofProcessed
        {
            // MofProcessed reads null, not false, when it is absent, so test it with == true.
            get { return ManagementObject["MofProcessed"] as bool?; }
            set { ManagementObject["MofProcessed"] = value; }
        }
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
    }
}
