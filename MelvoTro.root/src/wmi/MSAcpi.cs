/*
 * Queries the WMI class MSAcpi in Root\WMI and wraps each returned ManagementObject without adding
 * typed properties, so callers read values through the ManagementObject indexer themselves.
 */
namespace MelvoTro.root.wmi
    {
    using System.Collections.Generic;
    using System.Management;
    using System;

    public class MSAcpi
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        public MSAcpi(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<MSAcpi> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSAcpi> result = new List<MSAcpi>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            // The filter is appended verbatim after where, so it must be valid WQL condition text:
            // a filter of A = 1 produces select * from MSAcpi where A = 1. A null or empty filter
            // returns every instance.
            string condition = "select * from MSAcpi";
            if (!string.IsNullOrEmpty(filter))
                condition += " where " + filter;

            ObjectQuery q = new ObjectQuery(condition);
            var s = new ManagementObjectSearcher(scope, q);
            s.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in s.Get())
                result.Add(new MSAcpi(wmiObj));
            return result;
        }
    }
}
