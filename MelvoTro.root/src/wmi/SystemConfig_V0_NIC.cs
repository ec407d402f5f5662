/*
 * Gives typed access to SystemConfig_V0_NIC rows in the Root\WMI namespace of a local or remote
 * machine. GetInstances issues one select-all query, optionally narrowed by a caller-supplied
 * condition, and returns a list of wrappers, each holding one ManagementObject. Each property maps
 * one named value. Numeric values are read with a nullable cast, and the name and address text
 * values pass through CIM_VolatileStorage.ToNullableCharArray.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;



    public class SystemConfig_V0_NIC
    {
        public SystemConfig_V0_NIC(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Properties
        public ManagementObject ManagementObject { get; set; }
        public uint? Data
        {
            get { return ManagementObject["Data"] as uint?; }
            set { ManagementObject["Data"] = value; }
        }
        /// <summary>
        /// Read as int?, so the getter returns a value only when it is boxed as a 32-bit signed
        /// integer; any other boxed type, or a missing value, reads as null.
        /// </summary>
        public int? DhcpServer
        {
            get { return ManagementObject["DhcpServer"] as int?; }
            set { ManagementObject["DhcpServer"] = value; }
        }
        /// <summary>
        /// DnsServer1 to DnsServer4 are four separate values; nothing here checks, orders or
        /// combines them.
        /// </summary>
        public int? DnsServer1
        {
            get { return ManagementObject["DnsServer1"] as int?; }
            set { ManagementObject["DnsServer1"] = value; }
        }
        public int? DnsServer2
        {
            get { return ManagementObject["DnsServer2"] as int?; }
            set { ManagementObject["DnsServer2"] = value; }
        }
        public int? DnsServer3
        {
            get { return ManagementObject["DnsServer3"] as int?; }
            set { ManagementObject["DnsServer3"] = value; }
        }
        public int? DnsServer4
        {
            get { return ManagementObject["DnsServer4"] as int?; }
            set { ManagementObject["DnsServer4"] = value; }
        }
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }
        public int? Gateway
        {
            get { return ManagementObject["Gateway"] as int?; }
            set { ManagementObject["Gateway"] = value; }
        }
        public uint? Index
        {
            get { return ManagementObject["Index"] as uint?; }
            set { ManagementObject["Index"] = value; }
        }
        /// <summary>
        /// Returns the stored int unchanged; no conversion to an address type is made here.
        /// </summary>
        public int? IpAddress
        {
            get { return ManagementObject["IpAddress"] as int?; }
            set { ManagementObject["IpAddress"] = value; }
        }
        public char?[] NICName
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["NICName"]); }
            set { ManagementObject["NICName"] = value; }
        }
        /// <summary>
        /// PhysicalAddrLen is read separately, and this getter does not cut PhysicalAddr to that
        /// length.
        /// </summary>
        public char?[] PhysicalAddr
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["PhysicalAddr"]); }
            set { ManagementObject["PhysicalAddr"] = value; }
        }
        public uint? PhysicalAddrLen
        {
            get { return ManagementObject["PhysicalAddrLen"] as uint?; }
            set { ManagementObject["PhysicalAddrLen"] = value; }
        }
        public int? PrimaryWinsServer
        {
            get { return ManagementObject["PrimaryWinsServer"] as int?; }
            set { ManagementObject["PrimaryWinsServer"] = value; }
        }
        public int? SecondaryWinsServer
        {
            get { return ManagementObject["SecondaryWinsServer"] as int?; }
            set { ManagementObject["SecondaryWinsServer"] = value; }
        }
        public uint? Size
        {
            get { return ManagementObject["Size"] as uint?; }
            set { ManagementObject["Size"] = value; }
        }
        public int? SubnetMask
        {
            get { return ManagementObject["SubnetMask"] as int?; }
            set { ManagementObject["SubnetMask"] = value; }
        }
        #endregion
        public static IList<SystemConfig_V0_NIC> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SystemConfig_V0_NIC> coll = new List<SystemConfig_V0_NIC>();
            // The path is two backslashes, then computerName, then \Root\WMI, so computerName
            // "HOST" gives \\HOST\Root\WMI, and the default "." is the local machine.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");

            scope.Connect();

            string queryString = @"select * from SystemConfig_V0_NIC";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);

            ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);

            // Set on the searcher after Connect and counted in minutes: connectTimeout 5 gives
            // TimeSpan(0, 5, 0), a five-minute limit for the query.
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get runs the query, and wrappers are appended in the order the results are
            // enumerated.
            foreach (ManagementObject queryObj in managementObjectSearcher.Get())
            {
                coll.Add(new SystemConfig_V0_NIC(queryObj));
            }
            return coll;
        }
    }


}
