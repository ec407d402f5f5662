/*
 * Wraps WMI performance instances for Hyper-V VM save, snapshot and restore operations in a class
 * with typed properties. Each property reads or writes the wrapped ManagementObject by name.
 * GetInstances connects to root\cimv2 on a given machine and selects every instance of the class,
 * optionally narrowed by a WQL where clause. It then returns one wrapper per result.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2 {
    public class Win32_PerfFormattedData_GmoPerfProvider_HyperVVMSaveSnapshotandRestore {
        /// <summary>
        /// Every accessor reads this without checking for null, so it must be set first.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public string Caption {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        public string Description {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>
        /// as UInt64? returns null when the value is null or boxed as a different type, rather than
        /// converting it.
        /// </summary>
        public UInt64? Frequency_Object {
            get { return ManagementObject["Frequency_Object"] as UInt64?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        public UInt64? Frequency_PerfTime {
            get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        public UInt64? Frequency_Sys100NS {
            get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        public string Name {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// The request and thread counters unbox as UInt32, so a value boxed as any other type
        /// reads back as null. Setting any property changes only the in-memory object, because this
        /// class never calls Put.
        /// </summary>
        public UInt32? OperationTime {
            get { return ManagementObject["OperationTime"] as UInt32?; }
            set { ManagementObject["OperationTime"] = value; }
        }

        public UInt32? RequestsActive {
            get { return ManagementObject["RequestsActive"] as UInt32?; }
            set { ManagementObject["RequestsActive"] = value; }
        }

        public UInt32? RequestsDispatched {
            get { return ManagementObject["RequestsDispatched"] as UInt32?; }
            set { ManagementObject["RequestsDispatched"] = value; }
        }

        public UInt32? RequestsHighPriority {
            get { return ManagementObject["RequestsHighPriority"] as UInt32?; }
            set { ManagementObject["RequestsHighPriority"] = value; }
        }

        public UInt32? RequestsProcessed {
            get { return ManagementObject["RequestsProcessed"] as UInt32?; }
            set { ManagementObject["RequestsProcessed"] = value; }
        }

        public UInt32? ThreadsSpawned {
            get { return ManagementObject["ThreadsSpawned"] as UInt32?; }
            set { ManagementObject["ThreadsSpawned"] = value; }
        }

        public UInt64? Timestamp_Object {
            get { return ManagementObject["Timestamp_Object"] as UInt64?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        public UInt64? Timestamp_PerfTime {
            get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        public UInt64? Timestamp_Sys100NS {
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }


        /// <summary>
        /// Keeps the given object unchanged; the caller supplies it from a query or elsewhere.
        /// </summary>
        public Win32_PerfFormattedData_GmoPerfProvider_HyperVVMSaveSnapshotandRestore(ManagementObject obj) {
                ManagementObject = obj;
        }

        /// <summary>
        /// Returns an empty list if no instance matches. Errors from connecting or querying
        /// propagate uncaught.
        /// </summary>
        public static IList<Win32_PerfFormattedData_GmoPerfProvider_HyperVVMSaveSnapshotandRestore> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var result = new List<Win32_PerfFormattedData_GmoPerfProvider_HyperVVMSaveSnapshotandRestore>();

            // For computerName "hv1" the scope path is \\hv1\root\cimv2, and the default "." means
            // the local machine.
            var scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2",computerName));
            
            scope.Connect();
            var queryStr = "select * from Win32_PerfFormattedData_GmoPerfProvider_HyperVVMSaveSnapshotandRestore";
            // The filter is pasted after " where " exactly as given. A null or empty filter
            // queries all instances.
            if(!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var query = new ObjectQuery(queryStr);
            using (var searcher = new ManagementObjectSearcher(scope, query)) {
                // With TimeSpan(0, connectTimeout, 0), the default 20 becomes 00:20:00, a
                // 20-minute search timeout.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // The braces scope the collection's lifetime: it is disposed right after every
                // result has been wrapped.
                using (var collection = searcher.Get()) {
                    foreach (ManagementObject m_obj in collection)
                        result.Add(new Win32_PerfFormattedData_GmoPerfProvider_HyperVVMSaveSnapshotandRestore(m_obj));
                }
            }

            return result;
        }
    }
}
