/*
 * Wraps WMI instances of ObjectsGuid from Root\WMI, exposing Flags and Level as nullable uint
 * values on the wrapped object. Setters change only that object in memory. GetInstances connects,
 * runs an optionally filtered select on the class and wraps each result, disposing the searcher
 * and the result collection once the loop ends.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // ObjectsGuidEventTypeGuid
    public class ObjectsGuid
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }

        // Flags {enable, de7b9f34-38fc-4d79-87f7-17fe4e925aea, 0x4a , GTGUID}
        public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }

        // Level {enable, de7b9f34-38fc-4d79-87f7-17fe4e925aea, 0x4a , GTGUID}
        public uint? Level { get { return ManagementObject["Level"] as uint?; } set { ManagementObject["Level"] = value; } }


        public ObjectsGuid(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all ObjectsGuid instances
        public static IList<ObjectsGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<ObjectsGuid> list = new List<ObjectsGuid>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string queryText = "select * from ObjectsGuid";
            if (!(string.IsNullOrEmpty(filter))){
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            // The using blocks release the searcher and collection even if enumeration or a
            // wrapper throws, after which the exception still propagates.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // The timeout is connectTimeout minutes, and the default 20 gives 20 minutes.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject mgmtObj in results)
                    {
                        list.Add(new ObjectsGuid(mgmtObj));
                    }
                }
            }

            return list;
        }

    }
}
