/*
 * Wraps instances of the WMI class INTEL_INTEL_AMT_OWN_RADIO_OID in the Root\WMI namespace and
 * lists them. GetInstances connects to the namespace on the given machine, runs a select-all query
 * with an optional where clause, and wraps each result. The properties then read and write the
 * wrapped object's values by name.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class INTEL_INTEL_AMT_OWN_RADIO_OID
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Each getter returns null when the stored value is null or is not of the type named after
        /// as. No setter in this class calls Put, so a write only changes the wrapped object.
        /// </summary>
        public bool? Active { get { return ManagementObject["Active"] as bool?; } set { ManagementObject["Active"] = value; } }

        public byte? AmtOwnRadio { get { return ManagementObject["AmtOwnRadio"] as byte?; } set { ManagementObject["AmtOwnRadio"] = value; } }

        public string InstanceName { get { return ManagementObject["InstanceName"] as string; } set { ManagementObject["InstanceName"] = value; } }

        public INTEL_INTEL_AMT_OWN_RADIO_OID(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<INTEL_INTEL_AMT_OWN_RADIO_OID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<INTEL_INTEL_AMT_OWN_RADIO_OID> ret = new List<INTEL_INTEL_AMT_OWN_RADIO_OID>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string strQuery = "select * from INTEL_INTEL_AMT_OWN_RADIO_OID";
            if (!string.IsNullOrEmpty(filter)) strQuery += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(strQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objQuery);
            // TimeSpan(0, connectTimeout, 0) treats the value as minutes, so the default 20 gives
            // the query a 20-minute limit; Connect above is not covered by it.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                ret.Add(new INTEL_INTEL_AMT_OWN_RADIO_OID(obj));
            }
            return ret;
        }
    }
}
