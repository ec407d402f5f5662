/*
 * Exposes per-print-queue spooler counters from root\cimv2 as nullable typed properties over one
 * wrapped ManagementObject. Callers get instances from GetInstances. It opens a connection to the
 * named machine, builds a WQL query for Win32_PerfFormattedData_Spooler_PrintQueue with an
 * optional where clause, and turns each result into one wrapper. Getters and setters go straight
 * through the object's string indexer, so reads reflect that object's current local values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2 {
    public class Win32_PerfFormattedData_Spooler_PrintQueue {
        /// <summary>
        /// Must be set, by the constructor or directly, before any counter property is used,
        /// because each accessor dereferences it.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public UInt32? AddNetworkPrinterCalls {
            // Returns null when the counter has no value, so a missing reading stays distinct from
            // a real zero.
            get { return ManagementObject["AddNetworkPrinterCalls"] as UInt32?; }
            set { ManagementObject["AddNetworkPrinterCalls"] = value; }
        }
        /// <summary>
        /// Unlike the other counters this one is declared UInt64?. The cast must match the boxed
        /// type WMI returns, and a UInt32? cast of a boxed UInt64 would always produce null.
        /// </summary>
        public UInt64? BytesPrintedPersec {
            get { return ManagementObject["BytesPrintedPersec"] as UInt64?; }
            set { ManagementObject["BytesPrintedPersec"] = value; }
        }
        public string Caption {
            // The as string cast returns null for a null value rather than an empty string.
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        public string Description {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        public UInt32? EnumerateNetworkPrinterCalls {
            get { return ManagementObject["EnumerateNetworkPrinterCalls"] as UInt32?; }
            set { ManagementObject["EnumerateNetworkPrinterCalls"] = value; }
        }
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
        public UInt32? JobErrors {
            get { return ManagementObject["JobErrors"] as UInt32?; }
            set { ManagementObject["JobErrors"] = value; }
        }
        public UInt32? Jobs {
            get { return ManagementObject["Jobs"] as UInt32?; }
            set { ManagementObject["Jobs"] = value; }
        }
        public UInt32? JobsSpooling {
            get { return ManagementObject["JobsSpooling"] as UInt32?; }
            set { ManagementObject["JobsSpooling"] = value; }
        }
        public UInt32? MaxJobsSpooling {
            get { return ManagementObject["MaxJobsSpooling"] as UInt32?; }
            set { ManagementObject["MaxJobsSpooling"] = value; }
        }
        public UInt32? MaxReferences {
            get { return ManagementObject["MaxReferences"] as UInt32?; }
            set { ManagementObject["MaxReferences"] = value; }
        }
        public string Name {
            get { return ManagementObject["Name"] as string; }
            // Assigning here edits only the in-memory object; without a Put on it the machine's
            // data is unchanged.
            set { ManagementObject["Name"] = value; }
        }
        public UInt32? NotReadyErrors {
            get { return ManagementObject["NotReadyErrors"] as UInt32?; }
            set { ManagementObject["NotReadyErrors"] = value; }
        }
        public UInt32? OutofPaperErrors {
            get { return ManagementObject["OutofPaperErrors"] as UInt32?; }
            set { ManagementObject["OutofPaperErrors"] = value; }
        }
        public UInt32? References {
            get { return ManagementObject["References"] as UInt32?; }
            set { ManagementObject["References"] = value; }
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
        public UInt32? TotalJobsPrinted {
            get { return ManagementObject["TotalJobsPrinted"] as UInt32?; }
            set { ManagementObject["TotalJobsPrinted"] = value; }
        }
        public UInt32? TotalPagesPrinted {
            get { return ManagementObject["TotalPagesPrinted"] as UInt32?; }
            set { ManagementObject["TotalPagesPrinted"] = value; }
        }

        /// <summary>
        /// Keeps the reference without copying or validating it, so later edits through this
        /// wrapper and through obj affect the same object.
        /// </summary>
        public Win32_PerfFormattedData_Spooler_PrintQueue(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// The three parameters are all optional. With no arguments it lists every print-queue
        /// instance on the local machine with a 20-minute query timeout.
        /// </summary>
        public static IList<Win32_PerfFormattedData_Spooler_PrintQueue> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var data = new List<Win32_PerfFormattedData_Spooler_PrintQueue>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            // Any failure to reach the namespace throws from here, so callers get either a
            // complete list or an exception.
            scope.Connect();
            string wmiQuery = "select * from Win32_PerfFormattedData_Spooler_PrintQueue";
            if (!string.IsNullOrEmpty(filter)) {
                // The filter text becomes the WQL where clause verbatim. For example, JobErrors >
                // 0 yields select * from Win32_PerfFormattedData_Spooler_PrintQueue where
                // JobErrors > 0.
                wmiQuery += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The second TimeSpan argument is minutes: connectTimeout 5 means a 5-minute limit on
            // the search, not 5 seconds.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Each result object becomes one wrapper; the list is fully built before the method
            // returns.
            foreach (ManagementObject obj in searcher.Get()) {
                data.Add(new Win32_PerfFormattedData_Spooler_PrintQueue(obj));
            }
            // The list is empty, never null, if the query matched nothing.
            return data;
        }
    }

}
