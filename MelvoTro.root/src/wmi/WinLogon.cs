/*
 * Wraps WMI instances of WinLogon from Root\WMI, exposing Flags as a nullable uint read by name
 * from the wrapped object. GetInstances connects to the computer's Root\WMI namespace, queries the
 * class with an optional where clause, and wraps each result in the order the searcher yields
 * them.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // WinLogonEventTypeGuid
    public class WinLogon
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }

        // Flags {enable, 700402A0-008B-4E0D-BEA0-955EFF87360E, 0xb, GTGUID}
        public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }


        public WinLogon(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all WinLogon instances
        public static IList<WinLogon> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<WinLogon> list = new List<WinLogon>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string queryText = "select * from WinLogon";
            if (!(string.IsNullOrEmpty(filter))){
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The TimeSpan puts connectTimeout in the minutes slot, so the default 20 is 20
            // minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                list.Add(new WinLogon(mgmtObj));
            }

            // Returns an empty list when nothing matches.
            return list;
        }

    }
}
