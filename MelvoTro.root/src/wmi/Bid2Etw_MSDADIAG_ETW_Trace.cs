/*
 * Wraps instances of Bid2Etw_MSDADIAG_ETW_Trace from root\WMI, keeping each as a raw
 * ManagementObject with no typed properties. GetInstances connects, builds the WQL text, then
 * collects one wrapper per returned object in the order the searcher yields them.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class Bid2Etw_MSDADIAG_ETW_Trace
    {
        public ManagementObject ManagementObject { get; set; }
        #region Properties

        //[wmi]Bid2Etw_MSDADIAG_ETW_Trace=@;RelPath="Bid2Etw_MSDADIAG_ETW_Trace" (WbemGuid)


        #endregion


        #region Constructor

        public Bid2Etw_MSDADIAG_ETW_Trace(
            System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion

        public static IList<Bid2Etw_MSDADIAG_ETW_Trace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mc = new List<Bid2Etw_MSDADIAG_ETW_Trace>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect runs before the searcher exists, so the timeout set below does not bound it,
            // and a connection failure throws straight to the caller.
            scope.Connect();

            var queryString = "select * from Bid2Etw_MSDADIAG_ETW_Trace";
            // A null or empty filter leaves the query as a plain select of every instance.
            if (!string.IsNullOrEmpty(filter))
                queryString += $" where {filter}";

            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                mc.Add(new Bid2Etw_MSDADIAG_ETW_Trace(obj));
            }

            return (mc);
        }

    }
}
