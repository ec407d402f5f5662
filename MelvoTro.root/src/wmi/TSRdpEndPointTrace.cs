/*
 * Collects TSRdpEndPointTrace instances from Root\WMI on a local or remote computer, each exposing
 * its Flags value as a nullable uint backed by the wrapped ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Instrumentation;
    
    public class TSRdpEndPointTrace
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? Flags
        {
            get { return this.ManagementObject["Flags"] as uint?; }
            // Changes only the in-memory ManagementObject; no Put is issued by this class.
            set { this.ManagementObject["Flags"] = value; }
        }

        public TSRdpEndPointTrace(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        public static IList<TSRdpEndPointTrace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<TSRdpEndPointTrace>();
            var ms = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect runs first, so connection and access failures throw before the query is
            // built.
            ms.Connect();
            // filter is appended unchanged after " where ", e.g. "Flags > 0".
            var oq = new ObjectQuery("select * from TSRdpEndPointTrace" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            var mos = new ManagementObjectSearcher(ms, oq) { Options = { Timeout = new TimeSpan(0, connectTimeout, 0) } };
            var moc = mos.Get();
            foreach (ManagementObject mo in moc)
            {
                var obj = new TSRdpEndPointTrace(mo);
                result.Add(obj);
            }
            return result;
        }
    }
}
