/*
 * Exposes MSNdis_NetworkLinkSpeed instances from root\WMI with separate inbound and outbound
 * values as uint? properties over a held ManagementObject. GetInstances opens the namespace, runs
 * the select with an optional where clause, and wraps each result. Setters change only the
 * in-memory object until ManagementObject.Put writes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Management;
using System.Threading;

namespace MelvoTro.root.wmi {
    public class MSNdis_NetworkLinkSpeed {
        public ManagementObject ManagementObject { get; set; }
        public uint? Inbound {
            get {
                // Both speed properties read null for a missing value or one not boxed as uint.
                return ManagementObject["Inbound"] as uint?;
            }
            set {
                ManagementObject["Inbound"] = value;
            }
        }
        public uint? Outbound {
            get {
                return ManagementObject["Outbound"] as uint?;
            }
            set {
                ManagementObject["Outbound"] = value;
            }
        }
        public MSNdis_NetworkLinkSpeed(ManagementObject obj) { ManagementObject = obj; }
        
        public static IList<MSNdis_NetworkLinkSpeed> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_NetworkLinkSpeed> mcol = new List<MSNdis_NetworkLinkSpeed>();
            // The default "." resolves to the local \\.\Root\WMI. Connect throws on failure.
            ManagementScope mScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            mScope.Connect();
            string query = "select * from MSNdis_NetworkLinkSpeed";
            // The filter is inserted verbatim after " where "; an empty filter returns every
            // instance.
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(query);
            ManagementObjectSearcher mSearcher = new ManagementObjectSearcher(mScope, objQuery);
            // connectTimeout is in minutes under this constructor: 20 gives twenty minutes.
            mSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in mSearcher.Get())
            {
                mcol.Add(new MSNdis_NetworkLinkSpeed(mObj));
            }
            return mcol;
        }
    }
}
