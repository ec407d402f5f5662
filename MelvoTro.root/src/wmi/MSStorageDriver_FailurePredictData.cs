/*
 * Wraps one MSStorageDriver_FailurePredictData object from root\WMI with typed accessors for its
 * four data properties. VendorSpecific is converted by the cimv2 byte-array helper. GetInstances
 * returns one wrapper for each object that matches the query.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class MSStorageDriver_FailurePredictData {
        public MSStorageDriver_FailurePredictData(ManagementObject obj) {
            ManagementObject = obj;
        }

        public ManagementObject ManagementObject { get; set; }

        public bool? Active {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        public string InstanceName {
            // The as string cast gives null when the value is missing or is not a string.
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        public uint? Length {
            get => ManagementObject["Length"] as uint?;
            set => ManagementObject["Length"] = value;
        }

        public byte?[] VendorSpecific {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["VendorSpecific"]);
            set => ManagementObject["VendorSpecific"] = value;
        }

        public static IList<MSStorageDriver_FailurePredictData> GetInstances(string computerName = ".",
                                                                             string filter = "",
                                                                             int connectTimeout = 20) {
            var coll = new List<MSStorageDriver_FailurePredictData>();
            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            // Each call opens its own scope, so looping over several machines connects once per
            // call.
            scope.Connect();

            var query = "select * from MSStorageDriver_FailurePredictData";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }

            var q = new ObjectQuery(query);

            // The searcher and its result collection are disposed when the loop ends. The wrapped
            // ManagementObject instances added to coll stay referenced by the returned list.
            using (var searcher = new ManagementObjectSearcher(scope, q)) {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get()) {
                    foreach (ManagementObject mObj in results) {
                        coll.Add(new MSStorageDriver_FailurePredictData(mObj));
                    }
                }
            }

            return coll;
        }
    }
}
