/*
 * Wraps WMI instances of FileIo_V2 from Root\WMI, with Flags exposed as a nullable uint read from
 * the wrapped object by name. GetInstances connects to the computer's Root\WMI namespace, queries
 * the class with an optional where condition, and wraps each result in the order the searcher
 * returns them.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // FileIo_V2EventTypeGuid
    public class FileIo_V2
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }

        // Flags {enable, 90CBDC39-4A3E-11D1-84F4-0000F80464E3, 0x1000000 , GTGUID}
        public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }


        public FileIo_V2(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all FileIo_V2 instances
        public static IList<FileIo_V2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<FileIo_V2> list = new List<FileIo_V2>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect throws if the namespace cannot be reached, so that failure never yields a
            // partial list.
            scope.Connect();

            string queryText = "select * from FileIo_V2";
            if (!(string.IsNullOrEmpty(filter))){
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                list.Add(new FileIo_V2(mgmtObj));
            }

            return list;
        }

    }
}
