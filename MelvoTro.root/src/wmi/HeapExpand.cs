/*
 * Queries HeapExpand records under Root\WMI and exposes eight properties of each returned
 * ManagementObject through named accessors. The values are not cached: every get or set goes to
 * the wrapped object's indexer. Space and size values pass through as object, while CommitAddress,
 * HeapHandle and NoOfUCRs are converted to uint?.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class HeapExpand
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Untyped, so callers must know the boxed type before casting. A null result is passed
        /// through unchanged.
        /// </summary>
        public object AllocatedSpace
        {
            get { return ManagementObject["AllocatedSpace"]; }
            set { ManagementObject["AllocatedSpace"] = value; }
        }

        public uint? CommitAddress
        {
            // Reads as null when the value is absent or is boxed as a type other than uint, for
            // example ulong.
            get { return ManagementObject["CommitAddress"] as uint?; }
            set { ManagementObject["CommitAddress"] = value; }
        }

        public object CommittedSize
        {
            get { return ManagementObject["CommittedSize"]; }
            set { ManagementObject["CommittedSize"] = value; }
        }

        public object CommittedSpace
        {
            get { return ManagementObject["CommittedSpace"]; }
            set { ManagementObject["CommittedSpace"] = value; }
        }

        public object FreeSpace
        {
            get { return ManagementObject["FreeSpace"]; }
            set { ManagementObject["FreeSpace"] = value; }
        }

        public uint? HeapHandle
        {
            get { return ManagementObject["HeapHandle"] as uint?; }
            set { ManagementObject["HeapHandle"] = value; }
        }

        public uint? NoOfUCRs
        {
            // Same conversion as the other uint? accessors. Zero and null are distinct results:
            // zero is a stored value, while null means no uint was found.
            get { return ManagementObject["NoOfUCRs"] as uint?; }
            set { ManagementObject["NoOfUCRs"] = value; }
        }

        public object ReservedSpace
        {
            get { return ManagementObject["ReservedSpace"]; }
            set { ManagementObject["ReservedSpace"] = value; }
        }

        public HeapExpand(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<HeapExpand> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<HeapExpand>();

            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            scope.Connect();

            string wql = "select * from HeapExpand";

            if (!string.IsNullOrEmpty(filter))
            {
                // For filter "HeapHandle = 5" the query becomes "select * from HeapExpand where
                // HeapHandle = 5". The text is not checked here, so a malformed condition only
                // fails when the search runs.
                wql = $"{wql} where {filter}";
            }

            var objectQuery = new ObjectQuery(wql);
            var objectSearcher = new ManagementObjectSearcher(scope, objectQuery);
            objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mObj in objectSearcher.Get())
            {
                instances.Add(new HeapExpand(mObj));
            }

            return instances;
        }
    }
}
