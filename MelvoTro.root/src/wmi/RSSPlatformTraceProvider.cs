/*
 * Wraps WMI instances of RSSPlatformTraceProvider from Root\WMI, exposing Flags as a nullable uint
 * read from and written to the wrapped object. GetInstances connects to the computer's Root\WMI
 * namespace, runs a select on the class with an optional where clause and wraps each result in the
 * order returned.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // RSSPlatformTraceProviderEventTypeGuid
    public class RSSPlatformTraceProvider
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }

        // Flags {enable, 3524B420-F64E-4B7A-878A-0A97141BCCBC, 0x8, GTGUID}
        public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }


        public RSSPlatformTraceProvider(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all RSSPlatformTraceProvider instances
        public static IList<RSSPlatformTraceProvider> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<RSSPlatformTraceProvider> list = new List<RSSPlatformTraceProvider>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect throws if the target cannot be reached, so the query below never runs
            // against an unconnected scope.
            scope.Connect();

            string queryText = "select * from RSSPlatformTraceProvider";
            if (!(string.IsNullOrEmpty(filter))){
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout sets minutes, not seconds, so 20 means 20 minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                list.Add(new RSSPlatformTraceProvider(mgmtObj));
            }

            return list;
        }

    }
}
