/*
 * Wraps WMI instances of MSNT_SystemTrace from Root\WMI, exposing Flags as a nullable uint on the
 * wrapped object. The setter only changes that object in memory. GetInstances connects, runs an
 * optionally filtered select on the class and wraps each result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // MSNT_SystemTraceEventTypeGuid
    public class MSNT_SystemTrace
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }

        // Flags {enable, 90CBDC39-4A3E-11D1-84F4-0000F80464E3, 0x3F , GTGUID}
        public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }


        public MSNT_SystemTrace(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all MSNT_SystemTrace instances
        public static IList<MSNT_SystemTrace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNT_SystemTrace> list = new List<MSNT_SystemTrace>();

            // For example, computerName "host1" gives the scope path \\host1\Root\WMI, and the
            // default "." means the local machine.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string queryText = "select * from MSNT_SystemTrace";
            if (!(string.IsNullOrEmpty(filter))){
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                // Each wrapper holds the very object the collection yields, with no copy of its
                // values.
                list.Add(new MSNT_SystemTrace(mgmtObj));
            }

            return list;
        }

    }
}
