/*
 * Lists HeapCreate records from Root\WMI, optionally narrowed by a WQL condition. Each
 * ManagementObject is wrapped with accessors for five of its properties: three space values passed
 * through as object, and HeapFlags and HeapHandle converted to uint?.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class HeapCreate
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Untyped pass-through; reading gives whatever object WMI stored, which may be null.
        /// </summary>
        public object AllocatedSpace
        {
            get { return ManagementObject["AllocatedSpace"]; }
            set { ManagementObject["AllocatedSpace"] = value; }
        }

        public object CommittedSpace
        {
            get { return ManagementObject["CommittedSpace"]; }
            set { ManagementObject["CommittedSpace"] = value; }
        }

        public uint? HeapFlags
        {
            // A value boxed as anything but uint reads as null here, and writing null stores null
            // into the property.
            get { return ManagementObject["HeapFlags"] as uint?; }
            set { ManagementObject["HeapFlags"] = value; }
        }

        public uint? HeapHandle
        {
            get { return ManagementObject["HeapHandle"] as uint?; }
            set { ManagementObject["HeapHandle"] = value; }
        }

        public object ReservedSpace
        {
            get { return ManagementObject["ReservedSpace"]; }
            set { ManagementObject["ReservedSpace"] = value; }
        }

        public HeapCreate(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<HeapCreate> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<HeapCreate>();

            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            scope.Connect();

            string wql = "select * from HeapCreate";

            if (!string.IsNullOrEmpty(filter))
            {
                wql = $"{wql} where {filter}";
            }

            var objectQuery = new ObjectQuery(wql);
            var objectSearcher = new ManagementObjectSearcher(scope, objectQuery);
            // Minutes, not seconds: the default 20 yields twenty minutes, and this applies to the
            // search only, since Connect has already run.
            objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mObj in objectSearcher.Get())
            {
                instances.Add(new HeapCreate(mObj));
            }

            return instances;
        }
    }
}
