/*
 * Wraps one TcpIp_SendIPV4 instance from Root\WMI, mapping counters, ids and times to nullable
 * uint accessors and the address and port fields to untyped values, all over the held
 * ManagementObject. GetInstances connects to a local or remote machine, selects the class with an
 * optional WQL condition and wraps each result. Setters change the wrapped object only, so a
 * caller who edits values must commit them separately.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class TcpIp_SendIPV4
    {
        /// <summary>
        /// Every accessor indexes this object by name; it must be non-null before use.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public uint? connid
        {
            // Null when connid is unset or boxed as a type other than uint.
            get { return ManagementObject["connid"] as uint?; }
            set { ManagementObject["connid"] = value; }
        }
        public object daddr
        {
            // The address comes back as whatever boxed type the object holds, with no cast, so
            // callers must test its type before using it.
            get { return ManagementObject["daddr"]; }
            set { ManagementObject["daddr"] = value; }
        }
        public object dport
        {
            // Returned uncast, unlike the uint? fields; null when the property has no value.
            get { return ManagementObject["dport"]; }
            set { ManagementObject["dport"] = value; }
        }
        public uint? endtime
        {
            // as uint? gives null rather than throwing if the stored value is any other numeric
            // type.
            get { return ManagementObject["endtime"] as uint?; }
            set { ManagementObject["endtime"] = value; }
        }
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }
        public uint? PID
        {
            get { return ManagementObject["PID"] as uint?; }
            set { ManagementObject["PID"] = value; }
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
            // Null when size is empty or boxed as another type.
            get { return ManagementObject["size"] as uint?; }
            set { ManagementObject["size"] = value; }
        }
        public object sport
        {
            get { return ManagementObject["sport"]; }
            set { ManagementObject["sport"] = value; }
        }
        public uint? startime
        {
            // Read with the same uint? cast as endtime, so a value of a different boxed type reads
            // as null here too.
            get { return ManagementObject["startime"] as uint?; }
            set { ManagementObject["startime"] = value; }
        }
        public TcpIp_SendIPV4(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<TcpIp_SendIPV4> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<TcpIp_SendIPV4> records = new System.Collections.Generic.List<TcpIp_SendIPV4>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect runs first, so an unreachable host fails before the query is built.
            scope.Connect();
            string selectance = @"select * from TcpIp_SendIPV4";
            // A filter such as "PID = 4" gives select * from TcpIp_SendIPV4 where PID = 4; null or
            // empty leaves the bare select.
            if (!string.IsNullOrEmpty(filter))
            {
                selectance += @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(
                selectance);
            ManagementObjectSearcher searcher =
                new ManagementObjectSearcher(scope, query);
            // TimeSpan(0, connectTimeout, 0) means connectTimeout minutes; this bounds the
            // searcher, not Connect.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                records.Add(new TcpIp_SendIPV4(obj));
            }
            // One wrapper per instance found, or an empty list.
            return records;
        }
    }
}
