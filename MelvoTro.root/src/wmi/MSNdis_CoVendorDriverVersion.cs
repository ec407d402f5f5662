/*
 * Wraps MSNdis_CoVendorDriverVersion instances from root\WMI, one ManagementObject per wrapper,
 * with each property indexing that object by name. GetInstances connects to the chosen computer,
 * runs a WQL select with an optional where clause, and returns the wrapped results. Values
 * assigned through setters reach WMI only after ManagementObject.Put.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Management;
using System.Threading;

namespace MelvoTro.root.wmi {
    public class MSNdis_CoVendorDriverVersion {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active {
            get {
                return ManagementObject["Active"] as bool?;
            }
            set {
                ManagementObject["Active"] = value;
            }
        }
        public string InstanceName {
            get {
                return ManagementObject["InstanceName"] as string;
            }
            set {
                ManagementObject["InstanceName"] = value;
            }
        }
        public uint? NdisCoVendorDriverVersion {
            get {
                // The version arrives as uint?, with null for a missing value or a value of
                // another boxed type.
                return ManagementObject["NdisCoVendorDriverVersion"] as uint?;
            }
            set {
                ManagementObject["NdisCoVendorDriverVersion"] = value;
            }
        }
        public MSNdis_CoVendorDriverVersion(ManagementObject obj) { ManagementObject = obj; }
        
        public static IList<MSNdis_CoVendorDriverVersion> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_CoVendorDriverVersion> mcol = new List<MSNdis_CoVendorDriverVersion>();
            // "." means the local machine, giving \\.\Root\WMI. Connect throws on failure, before
            // any query is made.
            ManagementScope mScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            mScope.Connect();
            string query = "select * from MSNdis_CoVendorDriverVersion";
            // A non-empty filter is appended as raw WQL, for example "where Active = TRUE"; an
            // empty one leaves the full select.
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(query);
            ManagementObjectSearcher mSearcher = new ManagementObjectSearcher(mScope, objQuery);
            // connectTimeout is treated as minutes by this TimeSpan constructor, so the default 20
            // gives a 20-minute limit.
            mSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in mSearcher.Get())
            {
                mcol.Add(new MSNdis_CoVendorDriverVersion(mObj));
            }
            return mcol;
        }
    }
}
