/*
 * Wraps WMI instances of Mountmgr from Root\WMI, exposing Flags and Level as nullable uint values
 * read by name from the wrapped object. Each is null when absent or of another type. GetInstances
 * connects, queries the class with an optional where clause and returns one wrapper per result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // MountmgrEventTypeGuid
    public class Mountmgr
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }

        // Flags {enable, c1ca32ab-616f-4500-8cda-5a132730522a, 0x36 , GUID}
        public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }

        // Level {enable, c1ca32ab-616f-4500-8cda-5a132730522a, 0x36 , GUID}
        public uint? Level { get { return ManagementObject["Level"] as uint?; } set { ManagementObject["Level"] = value; } }


        public Mountmgr(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all Mountmgr instances
        public static IList<Mountmgr> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Mountmgr> list = new List<Mountmgr>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string queryText = "select * from Mountmgr";
            if (!(string.IsNullOrEmpty(filter))){
                // The filter is appended unchanged after " where ", so "Level > 2" gives "select *
                // from Mountmgr where Level > 2".
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The value is read as minutes, so the default 20 allows 20 minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                list.Add(new Mountmgr(mgmtObj));
            }

            return list;
        }

    }
}
