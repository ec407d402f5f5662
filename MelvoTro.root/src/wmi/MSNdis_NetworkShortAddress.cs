/*
 * Wraps MSNdis_NetworkShortAddress instances in root\WMI. Each wrapper exposes one byte-array
 * Address property over its ManagementObject. GetInstances connects, queries and returns the
 * wrapped results, or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Management;
using System.Threading;

namespace MelvoTro.root.wmi {
    public class MSNdis_NetworkShortAddress {
        public ManagementObject ManagementObject { get; set; }
        public byte?[] Address {
            get {
                // The raw array is converted to byte?[] by the CIM_VolatileStorage helper. The
                // setter stores the given array as is, and ManagementObject.Put is needed to write
                // it back.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Address"]);
            }
            set {
                ManagementObject["Address"] = value;
            }
        }
        public MSNdis_NetworkShortAddress(ManagementObject obj) { ManagementObject = obj; }
        
        public static IList<MSNdis_NetworkShortAddress> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_NetworkShortAddress> mcol = new List<MSNdis_NetworkShortAddress>();
            // "." selects the local \\.\Root\WMI; Connect throws before the search if the scope is
            // unreachable.
            ManagementScope mScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            mScope.Connect();
            string query = "select * from MSNdis_NetworkShortAddress";
            // A non-empty filter is appended as raw WQL after " where ".
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(query);
            ManagementObjectSearcher mSearcher = new ManagementObjectSearcher(mScope, objQuery);
            // TimeSpan(0, connectTimeout, 0) treats the value as minutes; the default is 20
            // minutes.
            mSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in mSearcher.Get())
            {
                mcol.Add(new MSNdis_NetworkShortAddress(mObj));
            }
            return mcol;
        }
    }
}
