/*
 * Reads the Bid2Etw_ADODB_1_Trace_TextA instances from Root\WMI on a given machine and exposes
 * each one's ModID and msgStr values through properties that read and write the wrapped
 * ManagementObject by property name.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Instrumentation;
    
    public class Bid2Etw_ADODB_1_Trace_TextA
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? ModID
        {
            // Yields null when the stored value is null or is not a boxed uint.
            get { return this.ManagementObject["ModID"] as uint?; }
            set { this.ManagementObject["ModID"] = value; }
        }

        /// <summary>
        /// Returned untyped, so callers must cast the value themselves.
        /// </summary>
        public object msgStr
        {
            get { return this.ManagementObject["msgStr"]; }
            set { this.ManagementObject["msgStr"] = value; }
        }

        public Bid2Etw_ADODB_1_Trace_TextA(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        public static IList<Bid2Etw_ADODB_1_Trace_TextA> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Bid2Etw_ADODB_1_Trace_TextA>();
            var ms = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ms.Connect();
            var oq = new ObjectQuery("select * from Bid2Etw_ADODB_1_Trace_TextA" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            // The Timeout is applied to the search and counted in minutes; the default 20 means 20
            // minutes.
            var mos = new ManagementObjectSearcher(ms, oq) { Options = { Timeout = new TimeSpan(0, connectTimeout, 0) } };
            var moc = mos.Get();
            foreach (ManagementObject mo in moc)
            {
                var obj = new Bid2Etw_ADODB_1_Trace_TextA(mo);
                result.Add(obj);
            }
            return result;
        }
    }
}
