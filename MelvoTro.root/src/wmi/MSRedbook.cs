/*
 * Queries the WMI class MSRedbook in Root\WMI and returns each result wrapped without typed
 * properties, so values must be read through the ManagementObject indexer.
 */
namespace MelvoTro.root.wmi
    {
    using System.Collections.Generic;
    using System.Management;
    using System;

    public class MSRedbook
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        public MSRedbook(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<MSRedbook> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSRedbook> result = new List<MSRedbook>();
            // The default computerName "." targets the local machine via \\.\Root\WMI; any other
            // name is inserted into the path unchecked.
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string condition = "select * from MSRedbook";
            if (!string.IsNullOrEmpty(filter))
                condition += " where " + filter;

            ObjectQuery q = new ObjectQuery(condition);
            var s = new ManagementObjectSearcher(scope, q);
            // The timeout is connectTimeout minutes and applies to the query only.
            s.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in s.Get())
                result.Add(new MSRedbook(wmiObj));
            return result;
        }
    }
}
