/*
 * Gives typed access to instances of Win32_PerfFormattedData_VidPerfProvider_HyperVVMVidPartition.
 * GetInstances opens root\cimv2 on a local or remote machine, selects every instance (optionally
 * narrowed by a WQL condition), and wraps each ManagementObject. The properties all index into
 * that one wrapped object, so reading a property always reflects its current contents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;

namespace MelvoTro.root.cimv2 {
    public class Win32_PerfFormattedData_VidPerfProvider_HyperVVMVidPartition {
        /// <summary>
        /// Set by the constructor and readable by callers who need WMI features this wrapper does
        /// not expose.
        /// </summary>
        public System.Management.ManagementObject ManagementObject {get; set;}
        public System.String Caption {
            get {
                return ManagementObject["Caption"] as System.String;
            }
            set {
                ManagementObject["Caption"] = value;
            }
        }
        public System.String Description {
            get {
                return ManagementObject["Description"] as System.String;
            }
            set {
                ManagementObject["Description"] = value;
            }
        }
        public System.UInt64? Frequency_Object {
            get {
                // A value that is missing or boxed as a non-UInt64 type turns into null rather
                // than an exception.
                return ManagementObject["Frequency_Object"] as System.UInt64?;
            }
            set {
                // Assigning updates the local object only. Persisting the change would require a
                // Put, which this class never issues.
                ManagementObject["Frequency_Object"] = value;
            }
        }
        public System.UInt64? Frequency_PerfTime {
            get {
                return ManagementObject["Frequency_PerfTime"] as System.UInt64?;
            }
            set {
                ManagementObject["Frequency_PerfTime"] = value;
            }
        }
        public System.UInt64? Frequency_Sys100NS {
            get {
                return ManagementObject["Frequency_Sys100NS"] as System.UInt64?;
            }
            set {
                ManagementObject["Frequency_Sys100NS"] = value;
            }
        }
        public System.String Name {
            get {
                return ManagementObject["Name"] as System.String;
            }
            set {
                ManagementObject["Name"] = value;
            }
        }
        public System.UInt64? PhysicalPagesAllocated {
            get {
                return ManagementObject["PhysicalPagesAllocated"] as System.UInt64?;
            }
            set {
                ManagementObject["PhysicalPagesAllocated"] = value;
            }
        }
        public System.UInt64? PreferredNUMANodeIndex {
            get {
                // This is a nullable UInt64 like the other counters, so callers must handle null
                // before treating the value as an index.
                return ManagementObject["PreferredNUMANodeIndex"] as System.UInt64?;
            }
            set {
                ManagementObject["PreferredNUMANodeIndex"] = value;
            }
        }
        public System.UInt64? RemotePhysicalPages {
            get {
                return ManagementObject["RemotePhysicalPages"] as System.UInt64?;
            }
            set {
                ManagementObject["RemotePhysicalPages"] = value;
            }
        }
        public System.UInt64? Timestamp_Object {
            get {
                return ManagementObject["Timestamp_Object"] as System.UInt64?;
            }
            set {
                ManagementObject["Timestamp_Object"] = value;
            }
        }
        public System.UInt64? Timestamp_PerfTime {
            get {
                return ManagementObject["Timestamp_PerfTime"] as System.UInt64?;
            }
            set {
                ManagementObject["Timestamp_PerfTime"] = value;
            }
        }
        public System.UInt64? Timestamp_Sys100NS {
            get {
                return ManagementObject["Timestamp_Sys100NS"] as System.UInt64?;
            }
            set {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }
        /// <summary>
        /// There is no null check, so passing null defers the failure to the first property read or
        /// write.
        /// </summary>
        public Win32_PerfFormattedData_VidPerfProvider_HyperVVMVidPartition(ManagementObject obj) {
            ManagementObject = obj;
        }
        /// <summary>
        /// Defaults: "." is the local machine, an empty filter means all instances, and
        /// connectTimeout is a count of minutes.
        /// </summary>
        public static IList<Win32_PerfFormattedData_VidPerfProvider_HyperVVMVidPartition> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<Win32_PerfFormattedData_VidPerfProvider_HyperVVMVidPartition> collection = new List<Win32_PerfFormattedData_VidPerfProvider_HyperVVMVidPartition>();

            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            // Connection failures such as a bad host name or denied access surface here as
            // exceptions, before the query is built.
            scope.Connect();
            string query = "select * from Win32_PerfFormattedData_VidPerfProvider_HyperVVMVidPartition";
            if(!string.IsNullOrEmpty(filter)) {
                // The filter text is inserted after " where " unchanged, so it must be a valid WQL
                // condition on this class's properties.
                query += " where " + filter;
            }
			

            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);

            // With the default of 20, the TimeSpan is 0 hours, 20 minutes, 0 seconds.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Rows are wrapped in the order the searcher enumerates them.
            foreach (ManagementObject obj in searcher.Get()) {
                collection.Add(new  Win32_PerfFormattedData_VidPerfProvider_HyperVVMVidPartition(obj));
            }

            // With no matching rows, the caller gets an empty list.
            return collection;
        }
    }
}
