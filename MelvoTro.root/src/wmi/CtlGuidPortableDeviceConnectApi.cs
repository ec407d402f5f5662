/*
 * Retrieves the CtlGuidPortableDeviceConnectApi instances from Root\WMI on a local or remote
 * machine and exposes each one's Flags value as a nullable uint read from and written to its
 * ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Instrumentation;
    
    public class CtlGuidPortableDeviceConnectApi
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? Flags
        {
            // Null results when Flags holds null or a value that is not a boxed uint.
            get { return this.ManagementObject["Flags"] as uint?; }
            set { this.ManagementObject["Flags"] = value; }
        }

        public CtlGuidPortableDeviceConnectApi(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        public static IList<CtlGuidPortableDeviceConnectApi> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<CtlGuidPortableDeviceConnectApi>();
            var ms = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ms.Connect();
            // filter is spliced in after " where " unchanged, e.g. "Flags = 0" gives "... where
            // Flags = 0".
            var oq = new ObjectQuery("select * from CtlGuidPortableDeviceConnectApi" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            var mos = new ManagementObjectSearcher(ms, oq) { Options = { Timeout = new TimeSpan(0, connectTimeout, 0) } };
            var moc = mos.Get();
            foreach (ManagementObject mo in moc)
            {
                var obj = new CtlGuidPortableDeviceConnectApi(mo);
                result.Add(obj);
            }
            // An empty list, never null, comes back when nothing matches.
            return result;
        }
    }
}
