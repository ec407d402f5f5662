/*
 * Presents raw counter rows of the WMI class Win32_PerfRawData_usbhub_USB as typed, nullable
 * properties. GetInstances connects to root\cimv2 on the chosen machine, selects the class with an
 * optional WQL where clause, and wraps each returned ManagementObject. Every property forwards to
 * that object by name, so the class stores nothing itself and computes nothing from the raw
 * values. The properties mix UInt32 and UInt64 types, and each getter returns a value only when
 * WMI boxed it as exactly the declared type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;

namespace MelvoTro.root.cimv2 {
    public class Win32_PerfRawData_usbhub_USB {
        /// <summary>
        /// This is the single backing object for every property. If it is null, all gets and sets
        /// throw.
        /// </summary>
        public System.Management.ManagementObject ManagementObject {get; set;}
        public System.UInt64? AvgBytesPerTransfer {
            get {
                // This is read as UInt64 while its _Base partner below is UInt32. Each cast must
                // match the boxed type exactly, or null is returned.
                return ManagementObject["AvgBytesPerTransfer"] as System.UInt64?;
            }
            set {
                ManagementObject["AvgBytesPerTransfer"] = value;
            }
        }
        public System.UInt32? AvgBytesPerTransfer_Base {
            get {
                // This is exposed separately from AvgBytesPerTransfer. The class never divides or
                // otherwise combines the pair, so any ratio is left to the caller.
                return ManagementObject["AvgBytesPerTransfer_Base"] as System.UInt32?;
            }
            set {
                ManagementObject["AvgBytesPerTransfer_Base"] = value;
            }
        }
        public System.UInt64? AvgmslatencyforISOtransfers {
            get {
                // This is the raw number as reported. The name is kept exactly as the WMI property
                // name it indexes.
                return ManagementObject["AvgmslatencyforISOtransfers"] as System.UInt64?;
            }
            set {
                ManagementObject["AvgmslatencyforISOtransfers"] = value;
            }
        }
        public System.UInt32? AvgmslatencyforISOtransfers_Base {
            get {
                // This is another UInt32 _Base partner, returned independently of
                // AvgmslatencyforISOtransfers with no arithmetic applied.
                return ManagementObject["AvgmslatencyforISOtransfers_Base"] as System.UInt32?;
            }
            set {
                ManagementObject["AvgmslatencyforISOtransfers_Base"] = value;
            }
        }
        public System.UInt32? BulkBytesPerSec {
            get {
                // Despite the PerSec name, this is the raw stored value. No rate is computed from
                // the timestamps or frequencies here.
                return ManagementObject["BulkBytesPerSec"] as System.UInt32?;
            }
            set {
                ManagementObject["BulkBytesPerSec"] = value;
            }
        }
        public System.String Caption {
            get {
                return ManagementObject["Caption"] as System.String;
            }
            set {
                // Setters change only the local ManagementObject. No Put call exists in this
                // class.
                ManagementObject["Caption"] = value;
            }
        }
        public System.UInt32? ControlDataBytesPerSec {
            get {
                return ManagementObject["ControlDataBytesPerSec"] as System.UInt32?;
            }
            set {
                ManagementObject["ControlDataBytesPerSec"] = value;
            }
        }
        public System.UInt32? ControllerPCIInterruptsPerSec {
            get {
                // This is a raw UInt32 reading. A value boxed as UInt64 would read as null, not be
                // narrowed.
                return ManagementObject["ControllerPCIInterruptsPerSec"] as System.UInt32?;
            }
            set {
                ManagementObject["ControllerPCIInterruptsPerSec"] = value;
            }
        }
        public System.UInt32? ControllerWorkSignalsPerSec {
            get {
                return ManagementObject["ControllerWorkSignalsPerSec"] as System.UInt32?;
            }
            set {
                ManagementObject["ControllerWorkSignalsPerSec"] = value;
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
                return ManagementObject["Frequency_Object"] as System.UInt64?;
            }
            set {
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
        public System.UInt32? HostControllerAsyncCacheFlushCount {
            get {
                // This count is returned as is, and it is null when absent.
                return ManagementObject["HostControllerAsyncCacheFlushCount"] as System.UInt32?;
            }
            set {
                ManagementObject["HostControllerAsyncCacheFlushCount"] = value;
            }
        }
        public System.UInt32? HostControllerAsyncIdle {
            get {
                // This is returned exactly as WMI supplies it, with no interpretation by this
                // class.
                return ManagementObject["HostControllerAsyncIdle"] as System.UInt32?;
            }
            set {
                ManagementObject["HostControllerAsyncIdle"] = value;
            }
        }
        public System.UInt32? HostControllerIdle {
            get {
                return ManagementObject["HostControllerIdle"] as System.UInt32?;
            }
            set {
                ManagementObject["HostControllerIdle"] = value;
            }
        }
        public System.UInt32? HostControllerPeriodicCacheFlushCount {
            get {
                return ManagementObject["HostControllerPeriodicCacheFlushCount"] as System.UInt32?;
            }
            set {
                ManagementObject["HostControllerPeriodicCacheFlushCount"] = value;
            }
        }
        public System.UInt32? HostControllerPeriodicIdle {
            get {
                return ManagementObject["HostControllerPeriodicIdle"] as System.UInt32?;
            }
            set {
                ManagementObject["HostControllerPeriodicIdle"] = value;
            }
        }
        public System.UInt32? InterruptBytesPerSec {
            get {
                // This is another raw UInt32. Turning it into a per-second rate would need the
                // Timestamp and Frequency values, which nothing here uses.
                return ManagementObject["InterruptBytesPerSec"] as System.UInt32?;
            }
            set {
                ManagementObject["InterruptBytesPerSec"] = value;
            }
        }
        public System.UInt32? IsochronousBytesPerSec {
            get {
                return ManagementObject["IsochronousBytesPerSec"] as System.UInt32?;
            }
            set {
                ManagementObject["IsochronousBytesPerSec"] = value;
            }
        }
        public System.UInt32? IsoPacketErrorsPerSec {
            get {
                // This is the raw error value. The class does no accumulation across calls.
                return ManagementObject["IsoPacketErrorsPerSec"] as System.UInt32?;
            }
            set {
                ManagementObject["IsoPacketErrorsPerSec"] = value;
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
        public System.UInt32? PercentTotalBandwidthUsedforInterrupt {
            get {
                // This is the raw UInt32 value. It is not clamped or scaled to a 0–100 range here.
                return ManagementObject["PercentTotalBandwidthUsedforInterrupt"] as System.UInt32?;
            }
            set {
                ManagementObject["PercentTotalBandwidthUsedforInterrupt"] = value;
            }
        }
        public System.UInt32? PercentTotalBandwidthUsedforIso {
            get {
                // Like the interrupt percentage, it passes through the value WMI reports without
                // scaling.
                return ManagementObject["PercentTotalBandwidthUsedforIso"] as System.UInt32?;
            }
            set {
                ManagementObject["PercentTotalBandwidthUsedforIso"] = value;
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
                // This is read as UInt64, and a type mismatch or missing value gives null.
                return ManagementObject["Timestamp_Sys100NS"] as System.UInt64?;
            }
            set {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }
        public System.UInt32? TransferErrorsPerSec {
            get {
                // This is the raw value with no rate calculation applied.
                return ManagementObject["TransferErrorsPerSec"] as System.UInt32?;
            }
            set {
                ManagementObject["TransferErrorsPerSec"] = value;
            }
        }
        /// <summary>
        /// The constructor does not validate obj, so a null argument fails on the first property
        /// access.
        /// </summary>
        public Win32_PerfRawData_usbhub_USB(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// The computerName "." means the local machine. The filter is a WQL condition, and
        /// connectTimeout counts minutes.
        /// </summary>
        public static IList<Win32_PerfRawData_usbhub_USB> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<Win32_PerfRawData_usbhub_USB> collection = new List<Win32_PerfRawData_usbhub_USB>();

            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            // An unreachable host or refused access throws here, before any query is issued.
            scope.Connect();
            string query = "select * from Win32_PerfRawData_usbhub_USB";
            if(!string.IsNullOrEmpty(filter)) {
                // An empty or null filter selects every instance. "Name = 'x'" turns the query
                // into "select * from Win32_PerfRawData_usbhub_USB where Name = 'x'".
                query += " where " + filter;
            }
			

            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);

            // The middle TimeSpan argument is minutes, so the default 20 gives twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Each result is wrapped in the order the searcher enumerates, and no rows are skipped
            // or deduplicated.
            foreach (ManagementObject obj in searcher.Get()) {
                collection.Add(new  Win32_PerfRawData_usbhub_USB(obj));
            }

            // The caller gets an empty list, never null, when no USB instances match.
            return collection;
        }
    }
}
