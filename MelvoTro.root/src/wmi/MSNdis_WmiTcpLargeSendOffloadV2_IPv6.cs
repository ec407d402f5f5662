/*
 * Exposes MSNdis_WmiTcpLargeSendOffloadV2_IPv6 instances from Root\WMI, with encapsulation, IP
 * extension header support, maximum offload size, minimum segment count and TCP option support,
 * each as a uint?. GetInstances connects to the chosen machine, runs a select-all query,
 * optionally with a where clause, and wraps each returned object. Each property reads or writes
 * the wrapped ManagementObject by name.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSNdis_WmiTcpLargeSendOffloadV2_IPv6
    {
        /// <summary>
        /// Every property indexes this object directly, so it must not be null when any accessor
        /// runs.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? Encapsulation
        {
            get
            {
                return ManagementObject["Encapsulation"] as uint?;
            }
            set
            {
                ManagementObject["Encapsulation"] = value;
            }
        }

        public uint? IpExtensionHeadersSupported
        {
            get
            {
                return ManagementObject["IpExtensionHeadersSupported"] as uint?;
            }
            set
            {
                ManagementObject["IpExtensionHeadersSupported"] = value;
            }
        }

        public uint? MaxOffLoadSize
        {
            get
            {
                // As with the other properties, null covers both a missing value and a value not
                // boxed as uint.
                return ManagementObject["MaxOffLoadSize"] as uint?;
            }
            set
            {
                ManagementObject["MaxOffLoadSize"] = value;
            }
        }

        public uint? MinSegmentCount
        {
            get
            {
                return ManagementObject["MinSegmentCount"] as uint?;
            }
            set
            {
                // Setting a value updates only the local object; nothing here commits it back with
                // Put.
                ManagementObject["MinSegmentCount"] = value;
            }
        }

        public uint? TcpOptionsSupported
        {
            get
            {
                return ManagementObject["TcpOptionsSupported"] as uint?;
            }
            set
            {
                ManagementObject["TcpOptionsSupported"] = value;
            }
        }

        public MSNdis_WmiTcpLargeSendOffloadV2_IPv6(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_WmiTcpLargeSendOffloadV2_IPv6> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<MSNdis_WmiTcpLargeSendOffloadV2_IPv6>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from MSNdis_WmiTcpLargeSendOffloadV2_IPv6";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, the filter "MinSegmentCount > 1" gives "select * from
                // MSNdis_WmiTcpLargeSendOffloadV2_IPv6 where MinSegmentCount > 1". A malformed
                // condition surfaces as an error when the searcher runs.
                query += " where " + filter;
            }

            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The TimeSpan is built from hours, minutes and seconds, so connectTimeout is counted
            // in minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            var objectCollection = searcher.Get();
            foreach (ManagementObject obj in objectCollection)
            {
                // If the query matches nothing, this returns an empty list.
                instances.Add(new MSNdis_WmiTcpLargeSendOffloadV2_IPv6(obj));
            }

            return instances;
        }

    }
}
