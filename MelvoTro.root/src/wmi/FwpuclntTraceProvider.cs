/*
 * Wraps WMI instances of FwpuclntTraceProvider from Root\WMI, keeping only the ManagementObject,
 * so callers read its values through the indexer. GetInstances connects, builds a select on the
 * class with an optional where clause, runs it and wraps each returned object.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // FwpuclntTraceProviderEventTypeGuid
    public class FwpuclntTraceProvider
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }


        public FwpuclntTraceProvider(ManagementObject obj)
        {
            // The wrapper keeps the reference it is given, so changes made through it show on the
            // same ManagementObject the caller holds.
            ManagementObject = obj;
        }

        // getting all FwpuclntTraceProvider instances
        public static IList<FwpuclntTraceProvider> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<FwpuclntTraceProvider> list = new List<FwpuclntTraceProvider>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string queryText = "select * from FwpuclntTraceProvider";
            if (!(string.IsNullOrEmpty(filter))){
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                list.Add(new FwpuclntTraceProvider(mgmtObj));
            }

            return list;
        }

    }
}
