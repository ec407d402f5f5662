/*
 * Collects HeapSnapShot_V2 records from Root\WMI and wraps each ManagementObject with nine
 * accessors. This is the same set as HeapSnapShot in this document minus AllocatedSpace. Space
 * values pass through as object and the rest are converted to uint?, with every access going
 * through the wrapped object's indexer.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class HeapSnapShot_V2
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Untyped pass-through. Null stays null, and any other value must be cast by the caller.
        /// </summary>
        public object CommittedSpace
        {
            get { return ManagementObject["CommittedSpace"]; }
            set { ManagementObject["CommittedSpace"] = value; }
        }

        public uint? FreeListLength
        {
            get { return ManagementObject["FreeListLength"] as uint?; }
            // Null when the value is missing or is boxed as a type other than uint, since "as"
            // never throws.
            set { ManagementObject["FreeListLength"] = value; }
        }

        public object FreeSpace
        {
            get { return ManagementObject["FreeSpace"]; }
            set { ManagementObject["FreeSpace"] = value; }
        }

        public uint? HeapFlags
        {
            get { return ManagementObject["HeapFlags"] as uint?; }
            set { ManagementObject["HeapFlags"] = value; }
        }

        public uint? HeapHandle
        {
            get { return ManagementObject["HeapHandle"] as uint?; }
            set { ManagementObject["HeapHandle"] = value; }
        }

        public object LargeUCRSpace
        {
            get { return ManagementObject["LargeUCRSpace"]; }
            set { ManagementObject["LargeUCRSpace"] = value; }
        }

        public uint? ProcessId
        {
            get { return ManagementObject["ProcessId"] as uint?; }
            // Same conversion rule as FreeListLength. Writing a value changes only the in-memory
            // ManagementObject.
            set { ManagementObject["ProcessId"] = value; }
        }

        public object ReservedSpace
        {
            get { return ManagementObject["ReservedSpace"]; }
            set { ManagementObject["ReservedSpace"] = value; }
        }

        public uint? UCRLength
        {
            get { return ManagementObject["UCRLength"] as uint?; }
            set { ManagementObject["UCRLength"] = value; }
        }

        public HeapSnapShot_V2(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<HeapSnapShot_V2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<HeapSnapShot_V2>();

            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            scope.Connect();

            string wql = "select * from HeapSnapShot_V2";

            if (!string.IsNullOrEmpty(filter))
            {
                // Null and empty filters both skip this step. Any other text is appended after
                // "where" exactly as given, so quoting and syntax are the caller's job.
                wql = $"{wql} where {filter}";
            }

            var objectQuery = new ObjectQuery(wql);
            var objectSearcher = new ManagementObjectSearcher(scope, objectQuery);
            objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // The searcher runs the query when Get is called, and each returned object gets one
            // wrapper in enumeration order.
            foreach (ManagementObject mObj in objectSearcher.Get())
            {
                instances.Add(new HeapSnapShot_V2(mObj));
            }

            return instances;
        }
    }
}
