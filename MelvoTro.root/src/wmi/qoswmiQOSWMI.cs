/*
 * Reads qoswmiQOSWMI instances from Root\WMI on a local or remote computer and exposes their Flags
 * and Level values as nullable uints. GetInstances disposes its searcher and result collection
 * through using blocks.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class qoswmiQOSWMI
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? Flags
        {
            // as uint? returns null for a null value or one of another type instead of throwing.
            get { return ManagementObject["Flags"] as uint?; }
            // Assigning writes to the local ManagementObject only; nothing here calls Put.
            set { ManagementObject["Flags"] = value; }
        }
        public uint? Level
        {
            // Follows the same null rule as Flags: null or non-uint values read as null.
            get { return ManagementObject["Level"] as uint?; }
            set { ManagementObject["Level"] = value; }
        }
        public qoswmiQOSWMI(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<qoswmiQOSWMI> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<qoswmiQOSWMI> collection = new List<qoswmiQOSWMI>();
            string scopeString = $@"\\{computerName}\Root\WMI";
            ManagementScope scope = new ManagementScope(scopeString);
            scope.Connect();
            string objectString = "select * from qoswmiQOSWMI";
            if (!string.IsNullOrEmpty(filter))
            {
                objectString += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(objectString);
            // The searcher and results are released at the end of their blocks even if the loop
            // throws.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject m in results)
                    {
                        collection.Add(new qoswmiQOSWMI(m));
                    }
                }
            }

            return collection;
        }
    }
}
