/*
 * Wraps one TcpIp_Fail instance from Root\WMI, exposing FailureCode, Flags and Proto as nullable
 * uint accessors over the held ManagementObject. GetInstances connects to the given machine,
 * selects the class, optionally narrowed by a WQL condition, and returns each result wrapped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class TcpIp_Fail
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? FailureCode
        {
            // Null when FailureCode is missing or boxed as a type other than uint; as does not
            // convert.
            get { return ManagementObject["FailureCode"] as uint?; }
            // Updates only the local object, with no Put call in this class.
            set { ManagementObject["FailureCode"] = value; }
        }
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }
        public uint? Proto
        {
            get { return ManagementObject["Proto"] as uint?; }
            set { ManagementObject["Proto"] = value; }
        }
        public TcpIp_Fail(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<TcpIp_Fail> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<TcpIp_Fail> records = new System.Collections.Generic.List<TcpIp_Fail>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Opening the scope first means a bad machine name fails before any query runs.
            scope.Connect();
            string selectance = @"select * from TcpIp_Fail";
            // For filter "Proto = 6" the query reads select * from TcpIp_Fail where Proto = 6;
            // null or empty adds nothing.
            if (!string.IsNullOrEmpty(filter))
            {
                selectance += @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(
                selectance);
            ManagementObjectSearcher searcher =
                new ManagementObjectSearcher(scope, query);
            // connectTimeout counts minutes, so 20 gives twenty minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                records.Add(new TcpIp_Fail(obj));
            }
            // Empty when nothing matches; never null.
            return records;
        }
    }
}
