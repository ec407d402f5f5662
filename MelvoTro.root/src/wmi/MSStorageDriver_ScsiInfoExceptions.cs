/*
 * Wraps one MSStorageDriver_ScsiInfoExceptions object from root\WMI and exposes its flags,
 * counters and timer as nullable typed accessors over that object. GetInstances connects to the
 * named machine, appends any WQL condition, and disposes the searcher and results once it has
 * wrapped each returned object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class MSStorageDriver_ScsiInfoExceptions {
        public MSStorageDriver_ScsiInfoExceptions(ManagementObject obj) {
            ManagementObject = obj;
        }

        public ManagementObject ManagementObject { get; set; }

        public bool? Active {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        /// <summary>
        /// The value is read as a single byte, and any bit meaning is left to the caller.
        /// </summary>
        public byte? Flags {
            get => ManagementObject["Flags"] as byte?;
            set => ManagementObject["Flags"] = value;
        }

        public string InstanceName {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        public uint? IntervalTimer {
            get => ManagementObject["IntervalTimer"] as uint?;
            set => ManagementObject["IntervalTimer"] = value;
        }

        public byte? MRIE {
            get => ManagementObject["MRIE"] as byte?;
            set => ManagementObject["MRIE"] = value;
        }

        public byte? Padding {
            get => ManagementObject["Padding"] as byte?;
            set => ManagementObject["Padding"] = value;
        }

        public bool? PageSavable {
            get => ManagementObject["PageSavable"] as bool?;
            set => ManagementObject["PageSavable"] = value;
        }

        public uint? ReportCount {
            get => ManagementObject["ReportCount"] as uint?;
            set => ManagementObject["ReportCount"] = value;
        }

        public static IList<MSStorageDriver_ScsiInfoExceptions> GetInstances(string computerName = ".",
                                                                             string filter = "",
                                                                             int connectTimeout = 20) {
            // coll starts empty and is only ever appended to, so a query with no matches returns
            // an empty list.
            var coll = new List<MSStorageDriver_ScsiInfoExceptions>();
            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            // Connect throws if the machine or namespace cannot be reached.
            scope.Connect();

            var query = "select * from MSStorageDriver_ScsiInfoExceptions";
            if (!string.IsNullOrEmpty(filter)) {
                // For example, a filter of Active = TRUE gives the query select * from
                // MSStorageDriver_ScsiInfoExceptions where Active = TRUE.
                query += " where " + filter;
            }

            var q = new ObjectQuery(query);

            using (var searcher = new ManagementObjectSearcher(scope, q)) {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The result collection is disposed after the loop. The wrappers keep references
                // to the ManagementObject instances they were given.
                using (var results = searcher.Get()) {
                    foreach (ManagementObject mObj in results) {
                        coll.Add(new MSStorageDriver_ScsiInfoExceptions(mObj));
                    }
                }
            }

            return coll;
        }
    }
}
