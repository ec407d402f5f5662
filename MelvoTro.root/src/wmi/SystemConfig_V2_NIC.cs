using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class SystemConfig_V2_NIC
    {
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Obtains or sets the value of the property named DnsServerAddresses.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type String.<br/>
        /// </summary>
        public string DnsServerAddresses
        {
            get { return ManagementObject["DnsServerAddresses"] as string; }
            set { ManagementObject["DnsServerAddresses"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named Flags.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> Flags
        {
            get { return ManagementObject["Flags"] as Nullable<UInt32>; }
            set { ManagementObject["Flags"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named IpAddresses.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type String.<br/>
        /// </summary>
        public string IpAddresses
        {
            get { return ManagementObject["IpAddresses"] as string; }
            set { ManagementObject["IpAddresses"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named Ipv4Index.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> Ipv4Index
        {
            get { return ManagementObject["Ipv4Index"] as Nullable<UInt32>; }
            set { ManagementObject["Ipv4Index"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named Ipv6Index.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> Ipv6Index
        {
            get { return ManagementObject["Ipv6Index"] as Nullable<UInt32>; }
            set { ManagementObject["Ipv6Index"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named NICDescription.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type String.<br/>
        /// </summary>
        public string NICDescription
        {
            get { return ManagementObject["NICDescription"] as string; }
            set { ManagementObject["NICDescription"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named PhysicalAddr.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt64.<br/>
        /// </summary>
        public Nullable<UInt64> PhysicalAddr
        {
            get { return ManagementObject["PhysicalAddr"] as Nullable<UInt64>; }
            set { ManagementObject["PhysicalAddr"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named PhysicalAddrLen.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> PhysicalAddrLen
        {
            get { return ManagementObject["PhysicalAddrLen"] as Nullable<UInt32>; }
            set { ManagementObject["PhysicalAddrLen"] = value; }
        }
        /// <summary>
        /// Initializes a new instance of the SystemConfig_V2_NIC class.
        /// </summary>
        public SystemConfig_V2_NIC(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// This method enumerates instances of the class SystemConfig_V2_NIC.
        /// </summary>
        public static IList<SystemConfig_V2_NIC> GetInstances(string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            List<SystemConfig_V2_NIC> record_list = new List<SystemConfig_V2_NIC>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = "select * from SystemConfig_V2_NIC";
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                record_list.Add(new SystemConfig_V2_NIC(obj));
            }
            return record_list;
        }
    }
}
