/*
 * Wraps WMI instances of CritSecInit from Root\WMI, exposing CritSecAddr and SpinCount as nullable
 * uint values read from and written to the wrapped object by name. Setters change only that
 * in-memory object, and nothing here writes it back to WMI. GetInstances queries the class,
 * optionally filtered, and returns one wrapper per result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // CritSecInitEventTypeGuid
    public class CritSecInit
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }

        // CritSecAddr
        public uint? CritSecAddr { get { return ManagementObject["CritSecAddr"] as uint?; } set { ManagementObject["CritSecAddr"] = value; } }

        // SpinCount
        public uint? SpinCount { get { return ManagementObject["SpinCount"] as uint?; } set { ManagementObject["SpinCount"] = value; } }


        public CritSecInit(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all CritSecInit instances
        public static IList<CritSecInit> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CritSecInit> list = new List<CritSecInit>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string queryText = "select * from CritSecInit";
            if (!(string.IsNullOrEmpty(filter))){
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The TimeSpan takes hours, minutes and seconds, so connectTimeout counts minutes: the
            // default 20 gives a 20-minute timeout.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                list.Add(new CritSecInit(mgmtObj));
            }

            // The list is empty, not null, when no instance matches.
            return list;
        }

    }
}
