/*
 * Wraps MSNdis_WmiTcpIpChecksumOffload_IPv4TransmitReceive instances from a machine's Root\WMI
 * namespace. Each wrapper exposes six uint values as nullable properties over its held
 * ManagementObject. GetInstances connects, builds a select query with an optional where clause,
 * sets a timeout in minutes, and disposes the searcher and result collection through using blocks
 * after wrapping every result. Setters modify only the local object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    
    public class MSNdis_WmiTcpIpChecksumOffload_IPv4TransmitReceive
    {

        public ManagementObject ManagementObject { get; set; }

        public uint? Encapsulation {
            get {
                // Each uint? getter in this class returns null for a missing value or one not
                // boxed as uint, such as a boxed int, so check HasValue before using the number.
                return ManagementObject["Encapsulation"] as uint?;
            } 
            set {
                ManagementObject["Encapsulation"] = value;
            } 
        }

        public uint? IpChecksum {
            get {
                return ManagementObject["IpChecksum"] as uint?;
            } 
            set {
                ManagementObject["IpChecksum"] = value;
            } 
        }

        public uint? IpOptionsSupported {
            get {
                return ManagementObject["IpOptionsSupported"] as uint?;
            } 
            set {
                ManagementObject["IpOptionsSupported"] = value;
            } 
        }

        public uint? TcpChecksum {
            get {
                return ManagementObject["TcpChecksum"] as uint?;
            } 
            set {
                ManagementObject["TcpChecksum"] = value;
            } 
        }

        public uint? TcpOptionsSupported {
            get {
                return ManagementObject["TcpOptionsSupported"] as uint?;
            } 
            set {
                ManagementObject["TcpOptionsSupported"] = value;
            } 
        }

        public uint? UdpChecksum {
            get {
                return ManagementObject["UdpChecksum"] as uint?;
            } 
            set {
                ManagementObject["UdpChecksum"] = value;
            } 
        }

        public MSNdis_WmiTcpIpChecksumOffload_IPv4TransmitReceive(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_WmiTcpIpChecksumOffload_IPv4TransmitReceive> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retVal = new List<MSNdis_WmiTcpIpChecksumOffload_IPv4TransmitReceive>();
            // The path is \\<computerName>\Root\WMI, for example \\.\Root\WMI by default. Connect
            // throws if the namespace cannot be reached.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var q = "select * from MSNdis_WmiTcpIpChecksumOffload_IPv4TransmitReceive";
            if (!string.IsNullOrEmpty(filter))
            {
                // A null or empty filter skips this step. Otherwise "IpChecksum = 1" yields
                // "select * from MSNdis_WmiTcpIpChecksumOffload_IPv4TransmitReceive where
                // IpChecksum = 1".
                q = q + " where " + filter;
            }
            var qry = new ObjectQuery(q);
            // Scoping the searcher with using disposes it on both normal exit and exceptions,
            // unlike the files that leave their searchers undisposed.
            using (var searcher = new ManagementObjectSearcher(scope, qry))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The collection stays open until every result has been wrapped, and is disposed
                // after that.
                using (var queryCollection = searcher.Get())
                {
                    foreach (var mo in queryCollection)
                    {
                        retVal.Add(new MSNdis_WmiTcpIpChecksumOffload_IPv4TransmitReceive((ManagementObject)mo));
                    }
                }
            }

            // The list is empty, not null, when nothing matches.
            return retVal;
        }

    }
}
