/*
 * Wraps instances of the WMI class MSiSCSI_TCPIPConfig in root\WMI, exposing its DHCP and DNS
 * flags, IPVersions and address settings over the held ManagementObject. The flag and count
 * properties read with an as cast. IpAddress, SubnetMask, DefaultGateway and both DNS server
 * properties return the raw stored object. GetInstances connects, queries, wraps each result and
 * disposes the searcher and collection; setters change only the local object, as no Put is called.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSiSCSI_TCPIPConfig
    {
        public ManagementObject ManagementObject {get; set;}
        public System.Nullable<bool> Active
        {
            get
            {
                // Null means either no stored value or one not boxed as bool; the two cases cannot
                // be told apart here.
                return ManagementObject["Active"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
        public object AlternateDNSServer
        {
            get
            {
                // Returned without any cast or conversion; its runtime type is whatever WMI
                // supplies, so callers must inspect it before use.
                return ManagementObject["AlternateDNSServer"];
            }
            set
            {
                ManagementObject["AlternateDNSServer"] = value;
            }
        }
        public object DefaultGateway
        {
            get
            {
                return ManagementObject["DefaultGateway"];
            }
            set
            {
                ManagementObject["DefaultGateway"] = value;
            }
        }
        public System.Nullable<bool> EnableDHCP
        {
            get
            {
                return ManagementObject["EnableDHCP"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["EnableDHCP"] = value;
            }
        }
        public string InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as string;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }
        public object IpAddress
        {
            get
            {
                return ManagementObject["IpAddress"];
            }
            set
            {
                ManagementObject["IpAddress"] = value;
            }
        }
        public System.Nullable<uint> IPVersions
        {
            get
            {
                // IPVersions comes back only when boxed as uint; other boxed integral types give
                // null.
                return ManagementObject["IPVersions"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["IPVersions"] = value;
            }
        }
        public object PreferredDNSServer
        {
            get
            {
                return ManagementObject["PreferredDNSServer"];
            }
            set
            {
                ManagementObject["PreferredDNSServer"] = value;
            }
        }
        public object SubnetMask
        {
            get
            {
                // A raw object like IpAddress; the setter writes whatever value it gets, with no
                // type check.
                return ManagementObject["SubnetMask"];
            }
            set
            {
                ManagementObject["SubnetMask"] = value;
            }
        }
        public System.Nullable<bool> UseDHCPForDNS
        {
            get
            {
                return ManagementObject["UseDHCPForDNS"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["UseDHCPForDNS"] = value;
            }
        }
        public System.Nullable<bool> UseLinkLocalAddress
        {
            get
            {
                return ManagementObject["UseLinkLocalAddress"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["UseLinkLocalAddress"] = value;
            }
        }
        public MSiSCSI_TCPIPConfig(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<MSiSCSI_TCPIPConfig> GetInstances(string computerName = ".", string filter="", int connectTimeout = 20)
        {
            var result = new List<MSiSCSI_TCPIPConfig>();
            // "." as computerName targets the local machine; Connect throws if the machine cannot
            // be reached or access is refused.
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            var format = @"select * from MSiSCSI_TCPIPConfig";
            if (!string.IsNullOrEmpty(filter)){
                // A non-empty filter is appended unchanged after " where ", so its text must
                // already be valid WQL.
                format += " where " + filter;
            }
            var query = new ObjectQuery(format);
        
            // connectTimeout is taken as minutes, so the default 20 gives 20 minutes, and is set
            // as the searcher's timeout; the using blocks dispose the searcher and collection
            // after the loop.
            using (var searcher = new ManagementObjectSearcher(scope, query) { Options = { Timeout = TimeSpan.FromMinutes(connectTimeout)}})
            using (var collection = searcher.Get())
            {
                foreach (var mObj in collection)
                {
                    result.Add(new MSiSCSI_TCPIPConfig((ManagementObject)mObj));
                }
            }
            
            return result;
        }
    }
}
