/*
 * Enumerates WLanDiagCtlGuid instances in Root\WMI on a local or remote host and exposes each
 * one's Flags as a nullable uint tied to its ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Instrumentation;
    
    public class WLanDiagCtlGuid
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? Flags
        {
            // Gives null for a null value or any value not boxed as uint.
            get { return this.ManagementObject["Flags"] as uint?; }
            set { this.ManagementObject["Flags"] = value; }
        }

        public WLanDiagCtlGuid(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        public static IList<WLanDiagCtlGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<WLanDiagCtlGuid>();
            // A host name "pc1" yields the scope path \\pc1\Root\WMI.
            var ms = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ms.Connect();
            var oq = new ObjectQuery("select * from WLanDiagCtlGuid" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            // The search timeout is counted in minutes, twenty by default.
            var mos = new ManagementObjectSearcher(ms, oq) { Options = { Timeout = new TimeSpan(0, connectTimeout, 0) } };
            var moc = mos.Get();
            foreach (ManagementObject mo in moc)
            {
                var obj = new WLanDiagCtlGuid(mo);
                result.Add(obj);
            }
            // No match yields an empty list.
            return result;
        }
    }
}
