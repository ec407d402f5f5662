/*
 * Wraps MSNdis_WmiTcpLargeSendOffloadV2 instances in root\WMI. Each wrapper exposes separate IPv4
 * and IPv6 values, passed through untyped from one held ManagementObject. GetInstances connects,
 * queries and wraps the results. Unlike a bare searcher, it disposes the searcher and result
 * collection when enumeration ends, whether the loop finishes or throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Management;
using System.Threading;

namespace MelvoTro.root.wmi {
    public class MSNdis_WmiTcpLargeSendOffloadV2 {
        public ManagementObject ManagementObject { get; set; }
        public object WmiIPv4 {
            get {
                // Both values come back without a cast, so callers must check their runtime type;
                // setters store any object given.
                return ManagementObject["WmiIPv4"];
            }
            set {
                ManagementObject["WmiIPv4"] = value;
            }
        }
        public object WmiIPv6 {
            get {
                return ManagementObject["WmiIPv6"];
            }
            set {
                ManagementObject["WmiIPv6"] = value;
            }
        }
        public MSNdis_WmiTcpLargeSendOffloadV2(ManagementObject obj) { ManagementObject = obj; }
        
        public static IList<MSNdis_WmiTcpLargeSendOffloadV2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_WmiTcpLargeSendOffloadV2> mcol = new List<MSNdis_WmiTcpLargeSendOffloadV2>();
            // The default "." builds the local \\.\Root\WMI path. Connect throws before the
            // searcher is created if the path is unreachable.
            ManagementScope mScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            mScope.Connect();
            string query = "select * from MSNdis_WmiTcpLargeSendOffloadV2";
            // The filter is added verbatim after " where "; null or empty keeps the full select.
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher mSearcher = new ManagementObjectSearcher(mScope, objQuery))
            {
                // TimeSpan(0, connectTimeout, 0) reads the value as minutes, so 20 means twenty
                // minutes.
                mSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The results collection is disposed after the loop. The wrappers added to mcol
                // keep their ManagementObject references.
                using (ManagementObjectCollection mResults = mSearcher.Get())
                {
                    foreach (ManagementObject mObj in mResults)
                    {
                        mcol.Add(new MSNdis_WmiTcpLargeSendOffloadV2(mObj));
                    }
                }
            }
            return mcol;
        }
    }
}
