/*
 * Wraps WMI instances of CtlGuidWMP from Root\WMI, exposing Flags and Level as nullable uint
 * values on the wrapped object. Setters only change that object in memory, since nothing here
 * writes it back. GetInstances connects, runs a select on the class with an optional where clause,
 * and returns one wrapper per result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // CtlGuidWMPEventTypeGuid
    public class CtlGuidWMP
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }

        // Flags {enable, 6EAD1000-59B7-4251-B133-DD90354CB17A, 0x10 , GUID}
        public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }

        // Level {enable, 6EAD1000-59B7-4251-B133-DD90354CB17A, 0x10 , GUID}
        public uint? Level { get { return ManagementObject["Level"] as uint?; } set { ManagementObject["Level"] = value; } }


        public CtlGuidWMP(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all CtlGuidWMP instances
        public static IList<CtlGuidWMP> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CtlGuidWMP> list = new List<CtlGuidWMP>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string queryText = "select * from CtlGuidWMP";
            if (!(string.IsNullOrEmpty(filter))){
                // The text is appended unchanged, so a filter such as "Level = 4" produces "select
                // * from CtlGuidWMP where Level = 4".
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                list.Add(new CtlGuidWMP(mgmtObj));
            }

            // Returns an empty list when nothing matches.
            return list;
        }

    }
}
