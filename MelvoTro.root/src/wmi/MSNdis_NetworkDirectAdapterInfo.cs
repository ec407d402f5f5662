/*
 * Wraps MSNdis_NetworkDirectAdapterInfo instances from a machine's Root\WMI namespace as objects
 * whose properties read and write named values on a held ManagementObject. GetInstances connects
 * to the namespace, runs a select query (optionally filtered), and returns one wrapper per result.
 * Each numeric or flag property is exposed as a nullable type that matches the expected stored
 * type, and a mismatch yields null rather than an exception. Setters change only the local object,
 * because nothing in this class commits them to WMI.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    
    public class MSNdis_NetworkDirectAdapterInfo
    {

        /// <summary>
        /// This is the sole state of the wrapper; every property below reads and writes through it,
        /// so it must be non-null before any of them is used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? DeviceId {
            get {
                // as uint? gives a value only for a boxed uint. A null value, or any other numeric
                // type such as an int, yields null.
                return ManagementObject["DeviceId"] as uint?;
            } 
            set {
                ManagementObject["DeviceId"] = value;
            } 
        }

        public uint? FRMRPageCount {
            get {
                return ManagementObject["FRMRPageCount"] as uint?;
            } 
            set {
                ManagementObject["FRMRPageCount"] = value;
            } 
        }

        /// <summary>
        /// Null here means the value is missing or not a boolean, not false; check HasValue before
        /// testing it.
        /// </summary>
        public bool? InOrderDMA {
            get {
                return ManagementObject["InOrderDMA"] as bool?;
            } 
            set {
                ManagementObject["InOrderDMA"] = value;
            } 
        }

        public uint? LargeRequestThreshold {
            get {
                return ManagementObject["LargeRequestThreshold"] as uint?;
            } 
            set {
                ManagementObject["LargeRequestThreshold"] = value;
            } 
        }

        public uint? MaxCalleeData {
            get {
                return ManagementObject["MaxCalleeData"] as uint?;
            } 
            set {
                ManagementObject["MaxCalleeData"] = value;
            } 
        }

        public uint? MaxCallerData {
            get {
                return ManagementObject["MaxCallerData"] as uint?;
            } 
            set {
                ManagementObject["MaxCallerData"] = value;
            } 
        }

        public uint? MaxCqDepth {
            get {
                return ManagementObject["MaxCqDepth"] as uint?;
            } 
            set {
                ManagementObject["MaxCqDepth"] = value;
            } 
        }

        public uint? MaxInboundReadLimit {
            get {
                return ManagementObject["MaxInboundReadLimit"] as uint?;
            } 
            set {
                ManagementObject["MaxInboundReadLimit"] = value;
            } 
        }

        public uint? MaxInitiatorQueueDepth {
            get {
                return ManagementObject["MaxInitiatorQueueDepth"] as uint?;
            } 
            set {
                ManagementObject["MaxInitiatorQueueDepth"] = value;
            } 
        }

        public uint? MaxInitiatorRequestSge {
            get {
                return ManagementObject["MaxInitiatorRequestSge"] as uint?;
            } 
            set {
                ManagementObject["MaxInitiatorRequestSge"] = value;
            } 
        }

        public uint? MaxInlineDataSize {
            get {
                return ManagementObject["MaxInlineDataSize"] as uint?;
            } 
            set {
                ManagementObject["MaxInlineDataSize"] = value;
            } 
        }

        public uint? MaxOutboundReadLimit {
            get {
                return ManagementObject["MaxOutboundReadLimit"] as uint?;
            } 
            set {
                ManagementObject["MaxOutboundReadLimit"] = value;
            } 
        }

        public uint? MaxReadRequestSge {
            get {
                return ManagementObject["MaxReadRequestSge"] as uint?;
            } 
            set {
                ManagementObject["MaxReadRequestSge"] = value;
            } 
        }

        public uint? MaxReceiveQueueDepth {
            get {
                return ManagementObject["MaxReceiveQueueDepth"] as uint?;
            } 
            set {
                ManagementObject["MaxReceiveQueueDepth"] = value;
            } 
        }

        public uint? MaxReceiveRequestSge {
            get {
                return ManagementObject["MaxReceiveRequestSge"] as uint?;
            } 
            set {
                ManagementObject["MaxReceiveRequestSge"] = value;
            } 
        }

        /// <summary>
        /// Read as ulong?, unlike the uint? members around it, so a value boxed as uint would come
        /// back null here even though it fits.
        /// </summary>
        public ulong? MaxRegistrationSize {
            get {
                return ManagementObject["MaxRegistrationSize"] as ulong?;
            } 
            set {
                ManagementObject["MaxRegistrationSize"] = value;
            } 
        }

        public uint? MaxSrqDepth {
            get {
                return ManagementObject["MaxSrqDepth"] as uint?;
            } 
            set {
                ManagementObject["MaxSrqDepth"] = value;
            } 
        }

        public uint? MaxTransferLength {
            get {
                return ManagementObject["MaxTransferLength"] as uint?;
            } 
            set {
                ManagementObject["MaxTransferLength"] = value;
            } 
        }

        /// <summary>
        /// Same rule as MaxRegistrationSize: only a boxed ulong yields a value.
        /// </summary>
        public ulong? MaxWindowSize {
            get {
                return ManagementObject["MaxWindowSize"] as ulong?;
            } 
            set {
                ManagementObject["MaxWindowSize"] = value;
            } 
        }

        public bool? SupportsCQResize {
            get {
                return ManagementObject["SupportsCQResize"] as bool?;
            } 
            set {
                ManagementObject["SupportsCQResize"] = value;
            } 
        }

        public bool? SupportsLoopbackConnections {
            get {
                return ManagementObject["SupportsLoopbackConnections"] as bool?;
            } 
            set {
                ManagementObject["SupportsLoopbackConnections"] = value;
            } 
        }

        public uint? VendorId {
            get {
                return ManagementObject["VendorId"] as uint?;
            } 
            set {
                ManagementObject["VendorId"] = value;
            } 
        }

        /// <summary>
        /// Left untyped in both directions, so callers get whatever System.Management holds for
        /// this property and must cast it themselves.
        /// </summary>
        public object Version {
            get {
                return ManagementObject["Version"];
            } 
            set {
                ManagementObject["Version"] = value;
            } 
        }

        /// <summary>
        /// Stores the object as given, without a check; passing null defers the failure to the
        /// first property access.
        /// </summary>
        public MSNdis_NetworkDirectAdapterInfo(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_NetworkDirectAdapterInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retVal = new List<MSNdis_NetworkDirectAdapterInfo>();
            // With the default computerName "." the path is \\.\Root\WMI; any other name targets
            // that machine's namespace.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var q = "select * from MSNdis_NetworkDirectAdapterInfo";
            // Skipped for null or empty text. Otherwise, "VendorId = 5" yields "select * from
            // MSNdis_NetworkDirectAdapterInfo where VendorId = 5".
            if (!string.IsNullOrEmpty(filter))
            {
                q = q + " where " + filter;
            }
            var qry = new ObjectQuery(q);
            var searcher = new ManagementObjectSearcher(scope, qry);
            // TimeSpan(0, connectTimeout, 0) counts minutes, so the default of 20 means 20 minutes
            // and 0 means a zero timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var queryCollection = searcher.Get();
            foreach (var mo in queryCollection)
            {
                // The explicit cast throws InvalidCastException for any result item that is not a
                // ManagementObject.
                retVal.Add(new MSNdis_NetworkDirectAdapterInfo((ManagementObject)mo));
            }

            // The list is empty, not null, when the query matches nothing.
            return retVal;
        }

    }
}
