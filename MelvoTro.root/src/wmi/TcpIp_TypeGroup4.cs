/*
 * Wraps an instance of the WMI class TcpIp_TypeGroup4 in Root\WMI, exposing the connection fields
 * (id, addresses, ports, process id, sequence number, size, flags) plus mss, receive window, the
 * send and receive window scales, and the sackopt, tsopt and wsopt values. GetInstances connects
 * to a machine's Root\WMI namespace, runs a WQL select with an optional condition, and returns
 * each result wrapped. All properties read and write the stored object by name.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class TcpIp_TypeGroup4
    {
        public ManagementObject ManagementObject
        { get; set; }

        public uint? connid
        {
            get { return ManagementObject["connid"] as uint?; }
            set { ManagementObject["connid"] = value; }
        }

        public object daddr
        {
            // Addresses and ports are passed through as raw objects without conversion.
            get { return ManagementObject["daddr"]; }
            set { ManagementObject["daddr"] = value; }
        }

        public object dport
        {
            get { return ManagementObject["dport"]; }
            set { ManagementObject["dport"] = value; }
        }

        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? mss
        {
            // Null when the value is empty or not stored as a uint.
            get { return ManagementObject["mss"] as uint?; }
            set { ManagementObject["mss"] = value; }
        }

        public uint? PID
        {
            get { return ManagementObject["PID"] as uint?; }
            set { ManagementObject["PID"] = value; }
        }

        public uint? rcvwin
        {
            get { return ManagementObject["rcvwin"] as uint?; }
            set { ManagementObject["rcvwin"] = value; }
        }

        public int? rcvwinscale
        {
            // Read as a signed int, unlike most fields here, so a value stored as another type,
            // including uint, reads as null.
            get { return ManagementObject["rcvwinscale"] as int?; }
            set { ManagementObject["rcvwinscale"] = value; }
        }

        public uint? sackopt
        {
            // sackopt, tsopt and wsopt are all read as uint, and their values are not interpreted
            // in this class.
            get { return ManagementObject["sackopt"] as uint?; }
            set { ManagementObject["sackopt"] = value; }
        }

        public object saddr
        {
            get { return ManagementObject["saddr"]; }
            set { ManagementObject["saddr"] = value; }
        }

        public uint? seqnum
        {
            get { return ManagementObject["seqnum"] as uint?; }
            set { ManagementObject["seqnum"] = value; }
        }

        public uint? size
        {
            get { return ManagementObject["size"] as uint?; }
            set { ManagementObject["size"] = value; }
        }

        public int? sndwinscale
        {
            // Also read as a signed int, like rcvwinscale.
            get { return ManagementObject["sndwinscale"] as int?; }
            set { ManagementObject["sndwinscale"] = value; }
        }

        public object sport
        {
            get { return ManagementObject["sport"]; }
            set { ManagementObject["sport"] = value; }
        }

        public uint? tsopt
        {
            get { return ManagementObject["tsopt"] as uint?; }
            set { ManagementObject["tsopt"] = value; }
        }

        public uint? wsopt
        {
            get { return ManagementObject["wsopt"] as uint?; }
            set { ManagementObject["wsopt"] = value; }
        }

        public TcpIp_TypeGroup4(ManagementObject obj)
        {
            // Holds the given object, which every property uses.
            ManagementObject = obj;
        }

        public static IList<TcpIp_TypeGroup4> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<TcpIp_TypeGroup4>();
            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Failure here throws to the caller before any query runs.
            scope.Connect();
            string queryStr = "select * from TcpIp_TypeGroup4";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            var query = new System.Management.ObjectQuery(queryStr);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // The limit is in minutes, so the default 20 allows 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new TcpIp_TypeGroup4(obj));
            }

            return instances;
        }
    }
}
