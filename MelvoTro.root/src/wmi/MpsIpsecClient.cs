/*
 * Wraps WMI instances of MpsIpsecClient from Root\WMI, exposing Flags as a nullable uint. Setting
 * it changes only the wrapped object in memory. GetInstances connects to the computer's Root\WMI
 * namespace, runs a select on the class with an optional where condition and wraps each result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // MpsIpsecClientEventTypeGuid
    public class MpsIpsecClient
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }

        // Flags {enable, d5c584cb-0298-496f-b0e5-5c08a8050046, 0xf, GTGUID}
        public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }


        public MpsIpsecClient(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all MpsIpsecClient instances
        public static IList<MpsIpsecClient> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MpsIpsecClient> list = new List<MpsIpsecClient>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connecting first means an unreachable host or denied access throws here, before any
            // query runs.
            scope.Connect();

            string queryText = "select * from MpsIpsecClient";
            if (!(string.IsNullOrEmpty(filter))){
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                list.Add(new MpsIpsecClient(mgmtObj));
            }

            // No match yields an empty list rather than null.
            return list;
        }

    }
}
