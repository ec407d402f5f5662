/*
 * Wraps instances of the WMI class BfeTraceProvider in root\WMI, and each wrapper holds one
 * ManagementObject. GetInstances connects to the given machine, runs a select with an optional
 * where clause and wraps every result; the searcher and its result collection are disposed when
 * the loop ends.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class BfeTraceProvider
    {
        public ManagementObject ManagementObject { get; set; }
        #region Properties

        //[wmi]BfeTraceProvider=@;RelPath="BfeTraceProvider" (WbemGuid)

        #endregion


        #region Constructor

        public BfeTraceProvider(
            System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion

        public static IList<BfeTraceProvider> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mc = new List<BfeTraceProvider>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var queryString = "select * from BfeTraceProvider";
            // The filter text is inserted verbatim, so "X = 1" yields "select * from
            // BfeTraceProvider where X = 1".
            if (!string.IsNullOrEmpty(filter))
                queryString += $" where {filter}";

            ObjectQuery objectQuery = new ObjectQuery(queryString);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // TimeSpan(0, connectTimeout, 0) counts minutes, so the default 20 allows twenty
                // minutes; it bounds the query only, because Connect has already run.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {

                        mc.Add(new BfeTraceProvider(obj));
                    }
                }
            }

            return (mc);
        }
    }
}
