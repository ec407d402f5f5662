/*
 * Collects the Bid2Etw_MSDATL3_1_Trace instances under Root\WMI on a local or remote machine,
 * wrapping each ManagementObject without typed properties.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Instrumentation;
    
    public class Bid2Etw_MSDATL3_1_Trace
    {
        public ManagementObject ManagementObject { get; set; }

        public Bid2Etw_MSDATL3_1_Trace(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        public static IList<Bid2Etw_MSDATL3_1_Trace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Bid2Etw_MSDATL3_1_Trace>();
            // The default "." gives \\.\Root\WMI; a host name such as "srv" gives \\srv\Root\WMI.
            var ms = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ms.Connect();
            var oq = new ObjectQuery("select * from Bid2Etw_MSDATL3_1_Trace" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            // new TimeSpan(0, connectTimeout, 0) puts the value in the minutes slot, so 20 means
            // twenty minutes of search time.
            var mos = new ManagementObjectSearcher(ms, oq) { Options = { Timeout = new TimeSpan(0, connectTimeout, 0) } };
            var moc = mos.Get();
            foreach (ManagementObject mo in moc)
            {
                var obj = new Bid2Etw_MSDATL3_1_Trace(mo);
                result.Add(obj);
            }
            return result;
        }
    }
}
