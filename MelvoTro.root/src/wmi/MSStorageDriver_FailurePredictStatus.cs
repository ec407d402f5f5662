/*
 * Wraps one MSStorageDriver_FailurePredictStatus object from root\WMI. Its PredictFailure flag and
 * Reason number are read straight from that object with as casts. GetInstances queries the class
 * on a chosen machine, optionally narrowed by a WQL condition, and wraps each result in a new
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class MSStorageDriver_FailurePredictStatus {
        public MSStorageDriver_FailurePredictStatus(ManagementObject obj) {
            ManagementObject = obj;
        }

        public ManagementObject ManagementObject { get; set; }

        public bool? Active {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        public string InstanceName {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        public bool? PredictFailure {
            // Null here means the value was absent or was not a bool. A caller testing for a
            // failure prediction has to decide how to treat null, separately from false.
            get => ManagementObject["PredictFailure"] as bool?;
            set => ManagementObject["PredictFailure"] = value;
        }

        public uint? Reason {
            get => ManagementObject["Reason"] as uint?;
            set => ManagementObject["Reason"] = value;
        }

        public static IList<MSStorageDriver_FailurePredictStatus> GetInstances(string computerName = ".",
                                                                               string filter = "",
                                                                               int connectTimeout = 20) {
            var coll = new List<MSStorageDriver_FailurePredictStatus>();
            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            scope.Connect();

            var query = "select * from MSStorageDriver_FailurePredictStatus";
            // Because of IsNullOrEmpty, both a null filter and an empty filter select every
            // instance of the class.
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }

            var q = new ObjectQuery(query);

            using (var searcher = new ManagementObjectSearcher(scope, q)) {
                // With the default of 20 the limit is 20 minutes, since the middle TimeSpan
                // argument is minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get()) {
                    foreach (ManagementObject mObj in results) {
                        coll.Add(new MSStorageDriver_FailurePredictStatus(mObj));
                    }
                }
            }

            return coll;
        }
    }
}
