/*
 * Wraps WMI instances of IPMIPrv from Root\WMI, exposing Flags as a nullable uint that reads null
 * when the value is absent or of another type. GetInstances connects to the computer's Root\WMI
 * namespace, queries the class with an optional where clause, and returns the results as wrappers.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // IPMIPrvEventTypeGuid
    public class IPMIPrv
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }

        // Flags {enable, BA57C452-DAD2-4DA7-B895-5A65AD30092B, 0xf, GTGUID}
        public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }


        public IPMIPrv(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all IPMIPrv instances
        public static IList<IPMIPrv> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<IPMIPrv> list = new List<IPMIPrv>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            // Every property is selected, and the optional filter is the only narrowing: "Flags =
            // 1" gives "select * from IPMIPrv where Flags = 1".
            string queryText = "select * from IPMIPrv";
            if (!(string.IsNullOrEmpty(filter))){
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                list.Add(new IPMIPrv(mgmtObj));
            }

            return list;
        }

    }
}
