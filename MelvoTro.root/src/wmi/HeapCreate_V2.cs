/*
 * Reads HeapCreate_V2 instances from Root\WMI on a chosen machine and exposes HeapFlags and
 * HeapHandle of each through a wrapper. The wrapper reads and writes the underlying
 * ManagementObject on every access.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class HeapCreate_V2
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? HeapFlags
        {
            // Non-uint or null values come back as null, because the conversion uses "as" rather
            // than a cast that would throw.
            get { return ManagementObject["HeapFlags"] as uint?; }
            set { ManagementObject["HeapFlags"] = value; }
        }

        public uint? HeapHandle
        {
            get { return ManagementObject["HeapHandle"] as uint?; }
            set { ManagementObject["HeapHandle"] = value; }
        }

        public HeapCreate_V2(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<HeapCreate_V2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<HeapCreate_V2>();

            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            scope.Connect();

            // The class name in the query must match this wrapper. The filter, if given, is
            // appended after it as "select * from HeapCreate_V2 where <filter>".
            string wql = "select * from HeapCreate_V2";

            if (!string.IsNullOrEmpty(filter))
            {
                wql = $"{wql} where {filter}";
            }

            var objectQuery = new ObjectQuery(wql);
            var objectSearcher = new ManagementObjectSearcher(scope, objectQuery);
            objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mObj in objectSearcher.Get())
            {
                instances.Add(new HeapCreate_V2(mObj));
            }

            return instances;
        }
    }
}
