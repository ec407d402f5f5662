/*
 * Wraps WMI instances of IrDAProtocolDriver from Root\WMI, exposing Flags as a nullable uint read
 * from and written to the wrapped object. Setters change only that object in memory. GetInstances
 * connects, queries the class with an optional where clause and wraps each result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // IrDAProtocolDriverEventTypeGuid
    public class IrDAProtocolDriver
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }

        // Flags {enable, F7B59319-B700-45b1-89E4-FD64D6E4D439, 0x3 , GTGUID}
        public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }


        public IrDAProtocolDriver(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all IrDAProtocolDriver instances
        public static IList<IrDAProtocolDriver> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<IrDAProtocolDriver> list = new List<IrDAProtocolDriver>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect throws when the computer or namespace cannot be reached or access is denied,
            // so these failures surface before the query is built.
            scope.Connect();

            string queryText = "select * from IrDAProtocolDriver";
            if (!(string.IsNullOrEmpty(filter))){
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                list.Add(new IrDAProtocolDriver(mgmtObj));
            }

            // The list is empty, not null, when nothing matches.
            return list;
        }

    }
}
