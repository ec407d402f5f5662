/*
 * Provides typed wrappers for MSNdis_CoTransmitPdusOk instances in the root\WMI namespace. Each
 * wrapper stores a ManagementObject, and its properties index into it by name. GetInstances runs
 * the select and wraps each result in order, giving an empty list when there is none. Setter
 * changes stay local until ManagementObject.Put is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Management;
using System.Threading;

namespace MelvoTro.root.wmi {
    public class MSNdis_CoTransmitPdusOk {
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
        public ulong? NdisCoTransmitPdusOk {
            get {
                // The counter is read as a 64-bit unsigned value. A missing value, or one boxed as
                // another numeric type, becomes null.
                return ManagementObject["NdisCoTransmitPdusOk"] as ulong?;
            }
            set {
                ManagementObject["NdisCoTransmitPdusOk"] = value;
            }
        }
        public MSNdis_CoTransmitPdusOk(ManagementObject obj) { ManagementObject = obj; }
        
        public static IList<MSNdis_CoTransmitPdusOk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_CoTransmitPdusOk> mcol = new List<MSNdis_CoTransmitPdusOk>();
            // The default computerName "." builds \\.\Root\WMI for the local host. Connect throws
            // before querying if the namespace is unreachable.
            ManagementScope mScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            mScope.Connect();
            string query = "select * from MSNdis_CoTransmitPdusOk";
            // The filter is added verbatim, so "Active = TRUE" yields "select * from
            // MSNdis_CoTransmitPdusOk where Active = TRUE".
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(query);
            ManagementObjectSearcher mSearcher = new ManagementObjectSearcher(mScope, objQuery);
            // Units are minutes: the second TimeSpan argument is minutes, so the default allows 20
            // minutes.
            mSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in mSearcher.Get())
            {
                mcol.Add(new MSNdis_CoTransmitPdusOk(mObj));
            }
            return mcol;
        }
    }
}
