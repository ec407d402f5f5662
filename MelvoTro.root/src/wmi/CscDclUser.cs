/*
 * Wraps WMI instances of CscDclUser from Root\WMI, exposing its Flags value as a nullable uint
 * read from and written to the wrapped object. A missing or differently typed value reads back as
 * null. GetInstances connects to the target computer, runs a select on the class with an optional
 * where clause, and wraps each result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // CscDclUserEventTypeGuid
    public class CscDclUser
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }

        // Flags {enable, incremental, CE138FAB-BEF9-4746-9BB5-951A66FB0FFC, 0x5 , GTGUID}
        public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }


        public CscDclUser(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all CscDclUser instances
        public static IList<CscDclUser> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CscDclUser> list = new List<CscDclUser>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string queryText = "select * from CscDclUser";
            if (!(string.IsNullOrEmpty(filter))){
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is used as minutes, so the default 20 sets a 20-minute timeout on the
            // searcher.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                list.Add(new CscDclUser(mgmtObj));
            }

            return list;
        }

    }
}
