/*
 * Wraps instances of the WMI class MSNdis_80211_DataRates from the root\WMI namespace. Each
 * wrapper holds one ManagementObject, and its properties read and write that object's named
 * values. GetInstances runs the query and returns one wrapper per result. A setter changes only
 * the in-memory object; ManagementObject.Put writes it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Management;
using System.Threading;

namespace MelvoTro.root.wmi {
    public class MSNdis_80211_DataRates {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active {
            get {
                // A missing value, or one not stored as a boxed bool, reads as null rather than
                // throwing.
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
        public byte?[] Ndis80211DataRate {
            get {
                // The raw value is converted to byte?[] by the shared CIM_VolatileStorage helper.
                // The setter stores the given array directly, with no reverse conversion.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Ndis80211DataRate"]);
            }
            set {
                ManagementObject["Ndis80211DataRate"] = value;
            }
        }
        public MSNdis_80211_DataRates(ManagementObject obj) { ManagementObject = obj; }
        
        public static IList<MSNdis_80211_DataRates> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_80211_DataRates> mcol = new List<MSNdis_80211_DataRates>();
            // The default "." gives \\.\Root\WMI, the local machine. Connect throws if that
            // namespace can't be reached, before any query is built.
            ManagementScope mScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            mScope.Connect();
            string query = "select * from MSNdis_80211_DataRates";
            // The filter is appended verbatim, so "Active = TRUE" gives "select * from
            // MSNdis_80211_DataRates where Active = TRUE". A null or empty filter adds no where
            // clause.
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(query);
            ManagementObjectSearcher mSearcher = new ManagementObjectSearcher(mScope, objQuery);
            // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so the
            // default 20 limits the search to 20 minutes.
            mSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in mSearcher.Get())
            {
                mcol.Add(new MSNdis_80211_DataRates(mObj));
            }
            return mcol;
        }
    }
}
