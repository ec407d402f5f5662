/*
 * Lists the Bid2Etw_DBNETLIB_1_Trace instances under Root\WMI on a local or remote machine,
 * optionally narrowed by a WQL condition. Each match is returned as a thin wrapper around its
 * ManagementObject, with no typed accessors.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Bid2Etw_DBNETLIB_1_Trace
    {
        public ManagementObject ManagementObject { get; set; }

        public Bid2Etw_DBNETLIB_1_Trace(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Bid2Etw_DBNETLIB_1_Trace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Bid2Etw_DBNETLIB_1_Trace>();

            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            scope.Connect();

            string wql = "select * from Bid2Etw_DBNETLIB_1_Trace";

            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is appended verbatim after "where", so it must already be valid
                // WQL. Both null and empty leave the query unfiltered, because IsNullOrEmpty
                // covers both.
                wql = $"{wql} where {filter}";
            }

            var objectQuery = new ObjectQuery(wql);
            var objectSearcher = new ManagementObjectSearcher(scope, objectQuery);
            objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mObj in objectSearcher.Get())
            {
                instances.Add(new Bid2Etw_DBNETLIB_1_Trace(mObj));
            }

            return instances;
        }
    }
}
