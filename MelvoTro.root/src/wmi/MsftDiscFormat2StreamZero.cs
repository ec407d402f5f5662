/*
 * Gathers MsftDiscFormat2StreamZero instances from Root\WMI on a local or remote computer and
 * exposes each one's Flags and Level values as nullable uints that read and write the wrapped
 * ManagementObject by property name.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Instrumentation;
    
    public class MsftDiscFormat2StreamZero
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? Flags
        {
            get { return this.ManagementObject["Flags"] as uint?; }
            set { this.ManagementObject["Flags"] = value; }
        }

        public uint? Level
        {
            // Like Flags, Level reads as null if its value is null or not a boxed uint.
            get { return this.ManagementObject["Level"] as uint?; }
            set { this.ManagementObject["Level"] = value; }
        }

        public MsftDiscFormat2StreamZero(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        public static IList<MsftDiscFormat2StreamZero> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MsftDiscFormat2StreamZero>();
            var ms = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ms.Connect();
            var oq = new ObjectQuery("select * from MsftDiscFormat2StreamZero" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            // connectTimeout fills the minutes field of the TimeSpan, so 20 becomes a 20-minute
            // search timeout.
            var mos = new ManagementObjectSearcher(ms, oq) { Options = { Timeout = new TimeSpan(0, connectTimeout, 0) } };
            var moc = mos.Get();
            foreach (ManagementObject mo in moc)
            {
                var obj = new MsftDiscFormat2StreamZero(mo);
                result.Add(obj);
            }
            // Returns an empty list when no instance matches.
            return result;
        }
    }
}
