/*
 * Reads WMI_Tracing_Client_Operations instances from Root\WMI on the chosen computer and exposes
 * each one's Flags as a nullable uint read from and written to the wrapped ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Instrumentation;
    
    public class WMI_Tracing_Client_Operations
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? Flags
        {
            get { return this.ManagementObject["Flags"] as uint?; }
            // The assignment stays on the in-memory object; this class never writes it back with
            // Put.
            set { this.ManagementObject["Flags"] = value; }
        }

        public WMI_Tracing_Client_Operations(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        public static IList<WMI_Tracing_Client_Operations> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<WMI_Tracing_Client_Operations>();
            var ms = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Explicit Connect makes a bad host or denied access throw here rather than during the
            // search.
            ms.Connect();
            var oq = new ObjectQuery("select * from WMI_Tracing_Client_Operations" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            // connectTimeout is minutes: 20 gives a twenty-minute search limit.
            var mos = new ManagementObjectSearcher(ms, oq) { Options = { Timeout = new TimeSpan(0, connectTimeout, 0) } };
            var moc = mos.Get();
            foreach (ManagementObject mo in moc)
            {
                var obj = new WMI_Tracing_Client_Operations(mo);
                result.Add(obj);
            }
            return result;
        }
    }
}
