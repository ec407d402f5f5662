/*
 * Wraps one MSStorageDriver_ATAPISmartData object from root\WMI and maps each of its properties to
 * a nullable typed accessor over the wrapped ManagementObject. Scalar properties are read with an
 * as cast. Array properties go through the ToNullableByteArray helper of CIM_VolatileStorage in
 * the cimv2 wrapper namespace. GetInstances connects, queries the class with an optional condition
 * and returns one wrapper per result, each holding only the object it was built around.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class MSStorageDriver_ATAPISmartData {
        /// <summary>
        /// obj is stored without a null check. If it is null, every later property access throws
        /// NullReferenceException.
        /// </summary>
        public MSStorageDriver_ATAPISmartData(ManagementObject obj) {
            ManagementObject = obj;
        }

        public ManagementObject ManagementObject { get; set; }

        public bool? Active {
            // If the class does not define the requested name, the ManagementObject indexer throws
            // a ManagementException rather than returning null.
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        public byte? Checksum {
            get => ManagementObject["Checksum"] as byte?;
            set => ManagementObject["Checksum"] = value;
        }

        public byte? ErrorLogCapability {
            get => ManagementObject["ErrorLogCapability"] as byte?;
            set => ManagementObject["ErrorLogCapability"] = value;
        }

        public byte? ExtendedPollTimeInMinutes {
            get => ManagementObject["ExtendedPollTimeInMinutes"] as byte?;
            set => ManagementObject["ExtendedPollTimeInMinutes"] = value;
        }

        public string InstanceName {
            get => ManagementObject["InstanceName"] as string;
            // Setting a property changes only the wrapped object's copy. Nothing here writes it
            // back to WMI; that would need Put on ManagementObject.
            set => ManagementObject["InstanceName"] = value;
        }

        public uint? Length {
            get => ManagementObject["Length"] as uint?;
            set => ManagementObject["Length"] = value;
        }

        public byte? OfflineCollectCapability {
            get => ManagementObject["OfflineCollectCapability"] as byte?;
            set => ManagementObject["OfflineCollectCapability"] = value;
        }

        public byte? OfflineCollectionStatus {
            get => ManagementObject["OfflineCollectionStatus"] as byte?;
            set => ManagementObject["OfflineCollectionStatus"] = value;
        }

        public byte?[] Reserved {
            // The raw value is handed to the cimv2 helper for conversion, while the setter below
            // stores the byte?[] as given.
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Reserved"]);
            set => ManagementObject["Reserved"] = value;
        }

        public byte? SelfTestStatus {
            get => ManagementObject["SelfTestStatus"] as byte?;
            set => ManagementObject["SelfTestStatus"] = value;
        }

        public byte? ShortPollTimeInMinutes {
            get => ManagementObject["ShortPollTimeInMinutes"] as byte?;
            set => ManagementObject["ShortPollTimeInMinutes"] = value;
        }

        public uint? SmartCapability {
            get => ManagementObject["SmartCapability"] as uint?;
            set => ManagementObject["SmartCapability"] = value;
        }

        public uint? TotalTime {
            get => ManagementObject["TotalTime"] as uint?;
            set => ManagementObject["TotalTime"] = value;
        }

        public byte?[] VendorSpecific {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["VendorSpecific"]);
            set => ManagementObject["VendorSpecific"] = value;
        }

        public byte? VendorSpecific2 {
            get => ManagementObject["VendorSpecific2"] as byte?;
            set => ManagementObject["VendorSpecific2"] = value;
        }

        public byte? VendorSpecific3 {
            get => ManagementObject["VendorSpecific3"] as byte?;
            set => ManagementObject["VendorSpecific3"] = value;
        }

        public byte?[] VendorSpecific4 {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["VendorSpecific4"]);
            set => ManagementObject["VendorSpecific4"] = value;
        }

        public static IList<MSStorageDriver_ATAPISmartData> GetInstances(string computerName = ".", string filter = "",
                                                                         int connectTimeout = 20) {
            var coll = new List<MSStorageDriver_ATAPISmartData>();
            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            // Connect throws if the namespace cannot be reached, so a failure comes back as an
            // exception rather than an empty list.
            scope.Connect();

            var query = "select * from MSStorageDriver_ATAPISmartData";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }

            var q = new ObjectQuery(query);

            var searcher = new ManagementObjectSearcher(scope, q);
            // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the default of
            // 20 limits the query to 20 minutes. It does not bound scope.Connect above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get()) {
                coll.Add(new MSStorageDriver_ATAPISmartData(mObj));
            }

            // If nothing matches, the method returns an empty list, not null.
            return coll;
        }
    }
}
