/*
 * Retrieves UsbstorGuid instances from Root\WMI on the given computer and exposes each one's Flags
 * and Level as nullable uints mapped by name onto the wrapped ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Instrumentation;
    
    public class UsbstorGuid
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? Flags
        {
            get { return this.ManagementObject["Flags"] as uint?; }
            set { this.ManagementObject["Flags"] = value; }
        }

        public uint? Level
        {
            // Reads as null when Level holds null or a value that is not a boxed uint.
            get { return this.ManagementObject["Level"] as uint?; }
            set { this.ManagementObject["Level"] = value; }
        }

        public UsbstorGuid(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        public static IList<UsbstorGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<UsbstorGuid>();
            var ms = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ms.Connect();
            // With no filter the query is "select * from UsbstorGuid"; otherwise " where " and the
            // filter text follow.
            var oq = new ObjectQuery("select * from UsbstorGuid" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            // connectTimeout lands in the minutes field of the search timeout.
            var mos = new ManagementObjectSearcher(ms, oq) { Options = { Timeout = new TimeSpan(0, connectTimeout, 0) } };
            var moc = mos.Get();
            foreach (ManagementObject mo in moc)
            {
                var obj = new UsbstorGuid(mo);
                result.Add(obj);
            }
            return result;
        }
    }
}
