/*
 * Lists HvMsrRead instances from Root\WMI and exposes their GuestRip, Index and Value entries as
 * nullable ulongs. GetInstances connects to the namespace, applies the optional condition and
 * timeout, and wraps each object. Each property works directly on the wrapped ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvMsrRead
    {
        public ManagementObject ManagementObject { get; set; }

        public ulong? GuestRip{ get{ return ManagementObject["GuestRip"] as ulong?; } set{ ManagementObject["GuestRip"] = value; } }
        public ulong? Index{ get{ return ManagementObject["Index"] as ulong?; } set{ ManagementObject["Index"] = value; } }
        /// <summary>
        /// Inside this setter, Value is the property and the lower-case value is the incoming
        /// argument; the indexer key "Value" names the WMI entry.
        /// </summary>
        public ulong? Value{ get{ return ManagementObject["Value"] as ulong?; } set{ ManagementObject["Value"] = value; } }

        public HvMsrRead(ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        public static IList<HvMsrRead> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<HvMsrRead>();

            var ManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ManagementScope.Connect();

            var queryString = "select * from HvMsrRead";

            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(ManagementScope, query);
            // A connectTimeout of 0 gives TimeSpan.Zero.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new HvMsrRead(obj));
            }

            return result;
        }
    }
}
