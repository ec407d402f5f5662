/*
 * Wraps WMI instances of MMC from Root\WMI, exposing Flags as a nullable uint that reads null if
 * the value is missing or not a uint. GetInstances connects to the target computer, queries the
 * class with an optional where clause and wraps each result in order.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // MMCEventTypeGuid
    public class MMC
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }

        // Flags {enable, de7b9f34-38fc-4d79-87f7-17fe4e925aea, 0x19 , GUID}
        public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }


        public MMC(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all MMC instances
        public static IList<MMC> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MMC> list = new List<MMC>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string queryText = "select * from MMC";
            // A null or empty filter leaves "select * from MMC" unchanged.
            if (!(string.IsNullOrEmpty(filter))){
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout counts minutes here, so 20 becomes a 20-minute limit on the searcher.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                list.Add(new MMC(mgmtObj));
            }

            return list;
        }

    }
}
