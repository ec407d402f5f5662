/*
 * Wraps one TcpIp instance from Root\WMI, exposing only Flags through the held ManagementObject.
 * GetInstances connects to the chosen machine, selects the class with an optional WQL condition
 * and wraps every instance returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class TcpIp
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? Flags
        {
            // Null when Flags has no value or is boxed as a type other than uint.
            get { return ManagementObject["Flags"] as uint?; }
            // Only the local copy changes; it is not written back to WMI here.
            set { ManagementObject["Flags"] = value; }
        }
        public TcpIp(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<TcpIp> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<TcpIp> records = new System.Collections.Generic.List<TcpIp>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect comes first, so connection errors are raised before the query is built.
            scope.Connect();
            string selectance = @"select * from TcpIp";
            // A non-empty filter is added after where exactly as given.
            if (!string.IsNullOrEmpty(filter))
            {
                selectance += @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(
                selectance);
            ManagementObjectSearcher searcher =
                new ManagementObjectSearcher(scope, query);
            // The timeout is in minutes; the default gives 00:20:00.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                records.Add(new TcpIp(obj));
            }
            // Empty list if no instance matches.
            return records;
        }
    }
}
