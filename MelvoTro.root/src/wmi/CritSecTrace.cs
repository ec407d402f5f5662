/*
 * Wraps WMI instances of CritSecTrace from the Root\WMI namespace. The class exposes only the raw
 * ManagementObject, so values are read through its indexer. GetInstances connects to the given
 * computer's Root\WMI, runs a select on the class with an optional where condition, and wraps each
 * result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // CritSecTraceEventTypeGuid
    public class CritSecTrace
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }


        public CritSecTrace(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all CritSecTrace instances
        public static IList<CritSecTrace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CritSecTrace> list = new List<CritSecTrace>();

            // The default "." addresses the local machine. Any other name is placed after the
            // leading backslashes.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string queryText = "select * from CritSecTrace";
            if (!(string.IsNullOrEmpty(filter))){
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                list.Add(new CritSecTrace(mgmtObj));
            }

            return list;
        }

    }
}
