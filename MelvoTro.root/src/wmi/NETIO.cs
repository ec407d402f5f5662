/*
 * Wraps WMI instances of NETIO from Root\WMI, exposing Flags as a nullable uint that reads null
 * when missing or of another type. GetInstances connects, builds a select with an optional where
 * clause, runs it with a minute-based timeout and wraps each result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // NETIOEventTypeGuid
    public class NETIO
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }

        // Flags {enable, 29B42CF0-5C7D-49B3-8726-FEDA3F7779B1, 0x1 , GUID}
        public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }


        public NETIO(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all NETIO instances
        public static IList<NETIO> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<NETIO> list = new List<NETIO>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string queryText = "select * from NETIO";
            // Null and empty filters both skip the where clause.
            if (!(string.IsNullOrEmpty(filter))){
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout fills the minutes slot of the TimeSpan, so 3 means three minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                list.Add(new NETIO(mgmtObj));
            }

            return list;
        }

    }
}
