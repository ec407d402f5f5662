/*
 * Lists MSSmBios_Sysid1394 instances from Root\WMI on a local or remote machine. GetInstances
 * connects, runs the select with any filter appended and wraps each result. The wrapper exposes
 * one typed property, x1394, over the raw ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Collections;

namespace MelvoTro.root.wmi
{
    public class MSSmBios_Sysid1394
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public MSSmBios_Sysid1394(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSSmBios_Sysid1394> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {

            List<MSSmBios_Sysid1394> result = new List<MSSmBios_Sysid1394>();
            var scope = new System.Management.ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            string query_text = "select * from MSSmBios_Sysid1394";

            if (!string.IsNullOrEmpty(filter))
            {
                query_text += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(query_text);

            var searcher = new System.Management.ManagementObjectSearcher(scope, query);

            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                result.Add(new MSSmBios_Sysid1394(obj));
            }

            return result;
        }
        /// <summary>
        /// x1394 is the only typed accessor on this class. Reads go through the shared
        /// CIM_VolatileStorage byte-array helper, while writes store the given array directly on
        /// the object.
        /// </summary>
        public byte?[] x1394
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["x1394"]); }
            set { ManagementObject["x1394"] = value; }
        }
    }
}
