/*
 * Exposes MSNdis_CoMinimumLinkSpeed instances in root\WMI through a wrapper around one
 * ManagementObject each. Active and InstanceName are typed; the link speed value is passed through
 * as a plain object. GetInstances connects, queries, and returns every match wrapped, or an empty
 * list. Setters edit only the in-memory object until ManagementObject.Put is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Management;
using System.Threading;

namespace MelvoTro.root.wmi {
    public class MSNdis_CoMinimumLinkSpeed {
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
        public object NdisCoMinimumLinkSpeed {
            get {
                // No cast is applied, so callers must check the runtime type of the returned value
                // themselves; null means the property has no value.
                return ManagementObject["NdisCoMinimumLinkSpeed"];
            }
            set {
                ManagementObject["NdisCoMinimumLinkSpeed"] = value;
            }
        }
        public MSNdis_CoMinimumLinkSpeed(ManagementObject obj) { ManagementObject = obj; }
        
        public static IList<MSNdis_CoMinimumLinkSpeed> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_CoMinimumLinkSpeed> mcol = new List<MSNdis_CoMinimumLinkSpeed>();
            // "." names the local computer, giving \\.\Root\WMI. Connect throws if the scope can't
            // be opened.
            ManagementScope mScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            mScope.Connect();
            string query = "select * from MSNdis_CoMinimumLinkSpeed";
            // The filter is appended unchanged after " where ". A null or empty filter queries
            // every instance.
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(query);
            ManagementObjectSearcher mSearcher = new ManagementObjectSearcher(mScope, objQuery);
            // TimeSpan(0, connectTimeout, 0) reads connectTimeout as minutes; 20 becomes a
            // 20-minute search timeout.
            mSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in mSearcher.Get())
            {
                mcol.Add(new MSNdis_CoMinimumLinkSpeed(mObj));
            }
            return mcol;
        }
    }
}
