/*
 * Wraps one instance of the WMI class MSNdis_WmiTcpLargeSendOffloadV2_IPv4 from Root\WMI, exposing
 * three unsigned values that are read from and written to the wrapped object. GetInstances returns
 * one wrapper per instance found on the given machine.
 */
using System.Management;
using System;
using System.Collections.Generic;
using System.Linq;
namespace MelvoTro.root.wmi
{
    public class MSNdis_WmiTcpLargeSendOffloadV2_IPv4
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// This and the next two properties yield null when the stored value is missing or not
        /// boxed as a uint.
        /// </summary>
        public uint? Encapsulation { get => ManagementObject["Encapsulation"] as uint?; set => ManagementObject["Encapsulation"] = value; }
        public uint? MaxOffLoadSize { get => ManagementObject["MaxOffLoadSize"] as uint?; set => ManagementObject["MaxOffLoadSize"] = value; }
        public uint? MinSegmentCount { get => ManagementObject["MinSegmentCount"] as uint?; set => ManagementObject["MinSegmentCount"] = value; }
        // Constructor.
        public MSNdis_WmiTcpLargeSendOffloadV2_IPv4(System.Management.ManagementObject obj)
        {
            // Stores the object as given; every property depends on it being non-null.
            ManagementObject = obj;
        }
        // Enumerates the WMI instances
        public static System.Collections.Generic.IList<MSNdis_WmiTcpLargeSendOffloadV2_IPv4> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retval = new System.Collections.Generic.List<MSNdis_WmiTcpLargeSendOffloadV2_IPv4>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var q = new System.Management.ObjectQuery(@"select * from MSNdis_WmiTcpLargeSendOffloadV2_IPv4" + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            var searcher = new System.Management.ManagementObjectSearcher(scope, q);
            // connectTimeout is the minutes argument of TimeSpan, so 5 gives a five-minute query
            // limit.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get())
                retval.Add(new MSNdis_WmiTcpLargeSendOffloadV2_IPv4(obj));
            // An empty result gives an empty list, not null.
            return retval;
        }
    }
}
