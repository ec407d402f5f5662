/*
 * Lists the instances of the WMI class MSFC_HBAAdapterMethods in the Root\WMI namespace of a local
 * or remote machine, and wraps each one so its WMI methods can be called as typed C# methods.
 * GetInstances connects, runs a WQL select, and builds one wrapper around each ManagementObject it
 * returns. Each instance method follows the same steps: fetch the method's in-parameter object by
 * name, copy the C# arguments into it by name, call InvokeMethod, and wrap the returned
 * out-parameter object in a nested result class. The result classes read and write their values
 * through typed casts on the wrapped object, so a value is fetched from it each time a property is
 * read. Every call goes through the ManagementObject property, so a wrapper must hold a live
 * object before any method is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi {
    /// <summary>
    /// Thin typed view over one WMI object of this class; it stores no state of its own beyond the
    /// ManagementObject reference, so copies of this wrapper that share that reference see each
    /// other's property writes.
    /// </summary>
    public class MSFC_HBAAdapterMethods {
        /// <summary>
        /// The wrapped WMI instance that every getter, setter and method call reads from or calls
        /// into; if it is null, each member throws NullReferenceException on first use.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// The cast to bool? gives null when WMI reports no value and unboxes a stored Boolean
        /// otherwise; a stored value of any other boxed type would throw InvalidCastException.
        /// </summary>
        public bool? Active {
            get {
                return (bool?)ManagementObject.GetPropertyValue("Active");
            }

            // Writes only into the in-memory copy of the instance; nothing in this class calls
            // Put, so the value is not sent back to WMI by any code here.
            set {
                ManagementObject["Active"] = value;
            }
        }
        /// <summary>
        /// Read through a plain string cast, so a missing value comes back as null rather than an
        /// empty string.
        /// </summary>
        public string InstanceName {
            get {
                return (string)ManagementObject.GetPropertyValue("InstanceName");
            }

            set {
                ManagementObject["InstanceName"] = value;
            }
        }
        /// <summary>
        /// Stores the given object as is, with no null check and no check that it belongs to this
        /// WMI class.
        /// </summary>
        public MSFC_HBAAdapterMethods(System.Management.ManagementObject obj) {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Returns one wrapper per instance matched by the query; when nothing matches the list is
        /// empty rather than null, and connection or query failures surface as exceptions from
        /// System.Management rather than as an empty list.
        /// </summary>
        public static System.Collections.Generic.IList<MelvoTro.root.wmi.MSFC_HBAAdapterMethods> GetInstances(string computerName = ".",
            string filter = "", int connectTimeout = 20) {
            var results = new System.Collections.Generic.List<MSFC_HBAAdapterMethods>();
            // The path is built from the machine name, so the default "." gives \\.\Root\WMI for
            // the local machine and "server1" gives \\server1\Root\WMI.
            var mgmtScope = new System.Management.ManagementScope($"\\\\{computerName}\\Root\\WMI");
            // Connects before the searcher is created, so a bad machine name or missing namespace
            // fails here, before any query text is built.
            mgmtScope.Connect();

            // Selects every property, which is what lets the Active and InstanceName getters find
            // their values on the returned objects.
            var queryStr = "select * from MSFC_HBAAdapterMethods";
            // Both null and "" skip the where clause; any other text is appended verbatim, so
            // filter "Active = TRUE" yields "select * from MSFC_HBAAdapterMethods where Active =
            // TRUE" and must already be valid WQL.
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += $" where {filter}";
            }

            ObjectQuery objectQuery = new ObjectQuery(queryStr);
            using (ManagementObjectSearcher mgmtSearch = new ManagementObjectSearcher(mgmtScope, objectQuery)) {
                // The TimeSpan constructor takes hours, minutes and seconds, so the value counts
                // minutes: the default 20 gives a 20 minute limit on this search; it is set after
                // Connect has already run, so it does not bound that call.
                mgmtSearch.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Get runs the query; enumerating the collection inside the using block makes sure
                // every item is wrapped before the collection is disposed.
                using (ManagementObjectCollection collection = mgmtSearch.Get()) {
                    foreach (System.Management.ManagementObject item in collection) {
                        // Each wrapper keeps a reference to the enumerated object, so results hold
                        // the objects the search returned and do not re-query WMI.
                        results.Add(new MSFC_HBAAdapterMethods(item));
                    }
                }
            }

            // Results come back in the order WMI enumerated them; no sorting or de-duplication is
            // done.
            return results;
        }
        /// <summary>
        /// Wraps the out-parameter object returned by GetDiscoveredPortAttributes; like the other
        /// result classes here, it reads each value from the wrapped object on every property
        /// access.
        /// </summary>
        public class MSFC_HBAAdapterMethods_GetDiscoveredPortAttributesReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            /// <summary>
            /// HBAStatus is read with a uint? cast, so a missing value gives null; a stored value
            /// boxed as another integer type would throw InvalidCastException instead of
            /// converting.
            /// </summary>
            public uint? HBAStatus {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("HBAStatus");
                }

                set {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            /// <summary>
            /// Uses an as cast, so any stored value that is not of MSFC_HBAPortAttributesResults
            /// type comes back as null instead of throwing, and a null here does not by itself tell
            /// a missing value from a value of another type.
            /// </summary>
            public MelvoTro.root.wmi.MSFC_HBAPortAttributesResults PortAttributes {
                get {
                    return ManagementBaseObject.GetPropertyValue("PortAttributes") as MelvoTro.root.wmi.MSFC_HBAPortAttributesResults;
                }

                // Setting a result property only alters the local out-parameter object; it sends
                // nothing to the adapter.
                set {
                    ManagementBaseObject["PortAttributes"] = value;
                }
            }
            public MSFC_HBAAdapterMethods_GetDiscoveredPortAttributesReturnValue(System.Management.ManagementBaseObject obj) {
                this.ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Same shape as the discovered-port result: a status plus port attributes, read from the
        /// object that GetPortAttributesByWWN returns.
        /// </summary>
        public class MSFC_HBAAdapterMethods_GetPortAttributesByWWNReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? HBAStatus {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("HBAStatus");
                }

                set {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public MelvoTro.root.wmi.MSFC_HBAPortAttributesResults PortAttributes {
                get {
                    return ManagementBaseObject.GetPropertyValue("PortAttributes") as MelvoTro.root.wmi.MSFC_HBAPortAttributesResults;
                }

                set {
                    ManagementBaseObject["PortAttributes"] = value;
                }
            }
            public MSFC_HBAAdapterMethods_GetPortAttributesByWWNReturnValue(System.Management.ManagementBaseObject obj) {
                this.ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Exposes no typed values, unlike every other result class here, which all expose
        /// HBAStatus; callers who need anything from this call must read the raw
        /// ManagementBaseObject.
        /// </summary>
        public class MSFC_HBAAdapterMethods_RefreshInformationReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFC_HBAAdapterMethods_RefreshInformationReturnValue(System.Management.ManagementBaseObject obj) {
                this.ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Holds the out-parameters of SendCTPassThru: a status, the response bytes and two counts
        /// that come back separately.
        /// </summary>
        public class MSFC_HBAAdapterMethods_SendCTPassThruReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            /// <summary>
            /// Kept apart from TotalResponseBufferCount, so callers can compare the two counts the
            /// call reports instead of relying on the ResponseBuffer length alone.
            /// </summary>
            public uint? ActualResponseBufferCount {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("ActualResponseBufferCount");
                }

                set {
                    ManagementBaseObject["ActualResponseBufferCount"] = value;
                }
            }
            public uint? HBAStatus {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("HBAStatus");
                }

                set {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            /// <summary>
            /// A direct byte[] cast, so a null value gives null and a stored value of any other
            /// array type throws InvalidCastException.
            /// </summary>
            public byte[] ResponseBuffer {
                get {
                    return (byte[])ManagementBaseObject.GetPropertyValue("ResponseBuffer");
                }

                set {
                    ManagementBaseObject["ResponseBuffer"] = value;
                }
            }
            public uint? TotalResponseBufferCount {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("TotalResponseBufferCount");
                }

                set {
                    ManagementBaseObject["TotalResponseBufferCount"] = value;
                }
            }
            public MSFC_HBAAdapterMethods_SendCTPassThruReturnValue(System.Management.ManagementBaseObject obj) {
                this.ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Out-parameters of SendRNID: status, response bytes and a single response count, in
        /// contrast to the actual and total pair used by SendRNIDV2.
        /// </summary>
        public class MSFC_HBAAdapterMethods_SendRNIDReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? HBAStatus {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("HBAStatus");
                }

                set {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public byte[] ResponseBuffer {
                get {
                    return (byte[])ManagementBaseObject.GetPropertyValue("ResponseBuffer");
                }

                set {
                    ManagementBaseObject["ResponseBuffer"] = value;
                }
            }
            public uint? ResponseBufferCount {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("ResponseBufferCount");
                }

                set {
                    ManagementBaseObject["ResponseBufferCount"] = value;
                }
            }
            public MSFC_HBAAdapterMethods_SendRNIDReturnValue(System.Management.ManagementBaseObject obj) {
                this.ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Out-parameters of SendRNIDV2, using the Rsp spelling for its buffer and sizes; these
        /// property name strings must match WMI's names exactly, as each getter looks the value up
        /// by that string.
        /// </summary>
        public class MSFC_HBAAdapterMethods_SendRNIDV2ReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? ActualRspBufferSize {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("ActualRspBufferSize");
                }

                set {
                    ManagementBaseObject["ActualRspBufferSize"] = value;
                }
            }
            public uint? HBAStatus {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("HBAStatus");
                }

                set {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public byte[] RspBuffer {
                get {
                    return (byte[])ManagementBaseObject.GetPropertyValue("RspBuffer");
                }

                set {
                    ManagementBaseObject["RspBuffer"] = value;
                }
            }
            public uint? TotalRspBufferSize {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("TotalRspBufferSize");
                }

                set {
                    ManagementBaseObject["TotalRspBufferSize"] = value;
                }
            }
            public MSFC_HBAAdapterMethods_SendRNIDV2ReturnValue(System.Management.ManagementBaseObject obj) {
                this.ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Result of GetFC3MgmtInfo; MgmtInfo is read with an as cast, so a value of any other type
        /// reads as null.
        /// </summary>
        public class MSFC_HBAAdapterMethods_GetFC3MgmtInfoReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? HBAStatus {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("HBAStatus");
                }

                set {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public MelvoTro.root.wmi.HBAFC3MgmtInfo MgmtInfo {
                get {
                    return ManagementBaseObject.GetPropertyValue("MgmtInfo") as MelvoTro.root.wmi.HBAFC3MgmtInfo;
                }

                set {
                    ManagementBaseObject["MgmtInfo"] = value;
                }
            }
            public MSFC_HBAAdapterMethods_GetFC3MgmtInfoReturnValue(System.Management.ManagementBaseObject obj) {
                this.ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Takes no arguments, but still fetches the in-parameter object because InvokeMethod is
        /// always given one by the methods in this class.
        /// </summary>
        public MSFC_HBAAdapterMethods_GetFC3MgmtInfoReturnValue GetFC3MgmtInfo() {
            // The method name string must match the WMI method's name; every instance method here
            // repeats its own name twice, for the parameter lookup and for the call, and both must
            // agree.
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetFC3MgmtInfo");
            // The null third argument means no InvokeMethodOptions are passed, so this call has no
            // per-call timeout of its own, unlike the search in GetInstances.
            return new MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_GetFC3MgmtInfoReturnValue((ManagementObject.InvokeMethod("GetFC3MgmtInfo", inParams, null)));
        }

        /// <summary>
        /// The one instance method that returns a bare value instead of a result wrapper: only the
        /// HBAStatus out-parameter is kept and the rest of the returned object is dropped.
        /// </summary>
        public uint? SetFC3MgmtInfo(MelvoTro.root.wmi.HBAFC3MgmtInfo MgmtInfo) {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetFC3MgmtInfo");
            // The typed argument is stored under the WMI parameter name as is; a null argument
            // sets the parameter to null.
            inParams["MgmtInfo"] = MgmtInfo;
            System.Management.ManagementBaseObject results = ManagementObject.InvokeMethod("SetFC3MgmtInfo", inParams, null);
            // Reads HBAStatus straight from the out-parameters, so null here means WMI returned no
            // status value, and a stored value boxed as another type throws InvalidCastException.
            return (uint?)results.GetPropertyValue("HBAStatus");
        }

        /// <summary>
        /// Out-parameters of SendRPL, with the same four members, status, response bytes and actual
        /// and total sizes, as the SendRPS, SendSRL, SendLIRR and SendRLS results.
        /// </summary>
        public class MSFC_HBAAdapterMethods_SendRPLReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? ActualRspBufferSize {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("ActualRspBufferSize");
                }

                set {
                    ManagementBaseObject["ActualRspBufferSize"] = value;
                }
            }
            public uint? HBAStatus {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("HBAStatus");
                }

                set {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public byte[] RspBuffer {
                get {
                    return (byte[])ManagementBaseObject.GetPropertyValue("RspBuffer");
                }

                set {
                    ManagementBaseObject["RspBuffer"] = value;
                }
            }
            public uint? TotalRspBufferSize {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("TotalRspBufferSize");
                }

                set {
                    ManagementBaseObject["TotalRspBufferSize"] = value;
                }
            }
            public MSFC_HBAAdapterMethods_SendRPLReturnValue(System.Management.ManagementBaseObject obj) {
                this.ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Result of SendRPS; same layout as the SendRPL result, read by the same property names.
        /// </summary>
        public class MSFC_HBAAdapterMethods_SendRPSReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? ActualRspBufferSize {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("ActualRspBufferSize");
                }

                set {
                    ManagementBaseObject["ActualRspBufferSize"] = value;
                }
            }
            public uint? HBAStatus {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("HBAStatus");
                }

                set {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public byte[] RspBuffer {
                get {
                    return (byte[])ManagementBaseObject.GetPropertyValue("RspBuffer");
                }

                set {
                    ManagementBaseObject["RspBuffer"] = value;
                }
            }
            public uint? TotalRspBufferSize {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("TotalRspBufferSize");
                }

                set {
                    ManagementBaseObject["TotalRspBufferSize"] = value;
                }
            }
            public MSFC_HBAAdapterMethods_SendRPSReturnValue(System.Management.ManagementBaseObject obj) {
                this.ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Result of SendSRL; same layout and name strings as the SendRPL result.
        /// </summary>
        public class MSFC_HBAAdapterMethods_SendSRLReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? ActualRspBufferSize {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("ActualRspBufferSize");
                }

                set {
                    ManagementBaseObject["ActualRspBufferSize"] = value;
                }
            }
            public uint? HBAStatus {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("HBAStatus");
                }

                set {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public byte[] RspBuffer {
                get {
                    return (byte[])ManagementBaseObject.GetPropertyValue("RspBuffer");
                }

                set {
                    ManagementBaseObject["RspBuffer"] = value;
                }
            }
            public uint? TotalRspBufferSize {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("TotalRspBufferSize");
                }

                set {
                    ManagementBaseObject["TotalRspBufferSize"] = value;
                }
            }
            public MSFC_HBAAdapterMethods_SendSRLReturnValue(System.Management.ManagementBaseObject obj) {
                this.ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Result of SendLIRR; same layout and name strings as the SendRPL result.
        /// </summary>
        public class MSFC_HBAAdapterMethods_SendLIRRReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? ActualRspBufferSize {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("ActualRspBufferSize");
                }

                set {
                    ManagementBaseObject["ActualRspBufferSize"] = value;
                }
            }
            public uint? HBAStatus {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("HBAStatus");
                }

                set {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public byte[] RspBuffer {
                get {
                    return (byte[])ManagementBaseObject.GetPropertyValue("RspBuffer");
                }

                set {
                    ManagementBaseObject["RspBuffer"] = value;
                }
            }
            public uint? TotalRspBufferSize {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("TotalRspBufferSize");
                }

                set {
                    ManagementBaseObject["TotalRspBufferSize"] = value;
                }
            }
            public MSFC_HBAAdapterMethods_SendLIRRReturnValue(System.Management.ManagementBaseObject obj) {
                this.ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Result of GetFC4Statistics; FC4Statistics is read with an as cast, so a value of any
        /// other type gives null rather than an exception.
        /// </summary>
        public class MSFC_HBAAdapterMethods_GetFC4StatisticsReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public MelvoTro.root.wmi.MSFC_FC4STATISTICS FC4Statistics {
                get {
                    return ManagementBaseObject.GetPropertyValue("FC4Statistics") as MelvoTro.root.wmi.MSFC_FC4STATISTICS;
                }

                set {
                    ManagementBaseObject["FC4Statistics"] = value;
                }
            }
            public uint? HBAStatus {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("HBAStatus");
                }

                set {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public MSFC_HBAAdapterMethods_GetFC4StatisticsReturnValue(System.Management.ManagementBaseObject obj) {
                this.ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Result of GetFCPStatistics; it shares the FC4Statistics property name and type with the
        /// GetFC4Statistics result, so both calls can be handled by the same reading code.
        /// </summary>
        public class MSFC_HBAAdapterMethods_GetFCPStatisticsReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public MelvoTro.root.wmi.MSFC_FC4STATISTICS FC4Statistics {
                get {
                    return ManagementBaseObject.GetPropertyValue("FC4Statistics") as MelvoTro.root.wmi.MSFC_FC4STATISTICS;
                }

                set {
                    ManagementBaseObject["FC4Statistics"] = value;
                }
            }
            public uint? HBAStatus {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("HBAStatus");
                }

                set {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public MSFC_HBAAdapterMethods_GetFCPStatisticsReturnValue(System.Management.ManagementBaseObject obj) {
                this.ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Result of ScsiInquiry; ScsiInquiry, ScsiReadCapacity and ScsiReportLuns all return the
        /// same six values, status, response bytes and size, SCSI status, and sense bytes and size.
        /// </summary>
        public class MSFC_HBAAdapterMethods_ScsiInquiryReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? HBAStatus {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("HBAStatus");
                }

                set {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public byte[] ResponseBuffer {
                get {
                    return (byte[])ManagementBaseObject.GetPropertyValue("ResponseBuffer");
                }

                set {
                    ManagementBaseObject["ResponseBuffer"] = value;
                }
            }
            public uint? ResponseBufferSize {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("ResponseBufferSize");
                }

                set {
                    ManagementBaseObject["ResponseBufferSize"] = value;
                }
            }
            /// <summary>
            /// Cast to byte?, not uint?, so the stored value must be boxed as a byte; a null value
            /// gives null.
            /// </summary>
            public byte? ScsiStatus {
                get {
                    return (byte?)ManagementBaseObject.GetPropertyValue("ScsiStatus");
                }

                set {
                    ManagementBaseObject["ScsiStatus"] = value;
                }
            }
            /// <summary>
            /// Sense bytes are returned separately from the response bytes, with their own size in
            /// SenseBufferSize.
            /// </summary>
            public byte[] SenseBuffer {
                get {
                    return (byte[])ManagementBaseObject.GetPropertyValue("SenseBuffer");
                }

                set {
                    ManagementBaseObject["SenseBuffer"] = value;
                }
            }
            public uint? SenseBufferSize {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("SenseBufferSize");
                }

                set {
                    ManagementBaseObject["SenseBufferSize"] = value;
                }
            }
            public MSFC_HBAAdapterMethods_ScsiInquiryReturnValue(System.Management.ManagementBaseObject obj) {
                this.ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Result of ScsiReadCapacity; same six members and name strings as the ScsiInquiry result.
        /// </summary>
        public class MSFC_HBAAdapterMethods_ScsiReadCapacityReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? HBAStatus {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("HBAStatus");
                }

                set {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public byte[] ResponseBuffer {
                get {
                    return (byte[])ManagementBaseObject.GetPropertyValue("ResponseBuffer");
                }

                set {
                    ManagementBaseObject["ResponseBuffer"] = value;
                }
            }
            public uint? ResponseBufferSize {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("ResponseBufferSize");
                }

                set {
                    ManagementBaseObject["ResponseBufferSize"] = value;
                }
            }
            public byte? ScsiStatus {
                get {
                    return (byte?)ManagementBaseObject.GetPropertyValue("ScsiStatus");
                }

                set {
                    ManagementBaseObject["ScsiStatus"] = value;
                }
            }
            public byte[] SenseBuffer {
                get {
                    return (byte[])ManagementBaseObject.GetPropertyValue("SenseBuffer");
                }

                set {
                    ManagementBaseObject["SenseBuffer"] = value;
                }
            }
            public uint? SenseBufferSize {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("SenseBufferSize");
                }

                set {
                    ManagementBaseObject["SenseBufferSize"] = value;
                }
            }
            public MSFC_HBAAdapterMethods_ScsiReadCapacityReturnValue(System.Management.ManagementBaseObject obj) {
                this.ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Result of ScsiReportLuns; same six members and name strings as the ScsiInquiry result.
        /// </summary>
        public class MSFC_HBAAdapterMethods_ScsiReportLunsReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? HBAStatus {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("HBAStatus");
                }

                set {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public byte[] ResponseBuffer {
                get {
                    return (byte[])ManagementBaseObject.GetPropertyValue("ResponseBuffer");
                }

                set {
                    ManagementBaseObject["ResponseBuffer"] = value;
                }
            }
            public uint? ResponseBufferSize {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("ResponseBufferSize");
                }

                set {
                    ManagementBaseObject["ResponseBufferSize"] = value;
                }
            }
            public byte? ScsiStatus {
                get {
                    return (byte?)ManagementBaseObject.GetPropertyValue("ScsiStatus");
                }

                set {
                    ManagementBaseObject["ScsiStatus"] = value;
                }
            }
            public byte[] SenseBuffer {
                get {
                    return (byte[])ManagementBaseObject.GetPropertyValue("SenseBuffer");
                }

                set {
                    ManagementBaseObject["SenseBuffer"] = value;
                }
            }
            public uint? SenseBufferSize {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("SenseBufferSize");
                }

                set {
                    ManagementBaseObject["SenseBufferSize"] = value;
                }
            }
            public MSFC_HBAAdapterMethods_ScsiReportLunsReturnValue(System.Management.ManagementBaseObject obj) {
                this.ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Result of GetEventBuffer: a count, the events and a status.
        /// </summary>
        public class MSFC_HBAAdapterMethods_GetEventBufferReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? EventCount {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("EventCount");
                }

                set {
                    ManagementBaseObject["EventCount"] = value;
                }
            }
            /// <summary>
            /// Typed as a jagged array and read with an as cast, so any stored value that is not
            /// exactly that array type reads as null; EventCount is read separately and is not
            /// checked against this array.
            /// </summary>
            public MelvoTro.root.wmi.MSFC_EventBuffer[][] Events {
                get {
                    return ManagementBaseObject.GetPropertyValue("Events") as MelvoTro.root.wmi.MSFC_EventBuffer[][];
                }

                set {
                    ManagementBaseObject["Events"] = value;
                }
            }
            public uint? HBAStatus {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("HBAStatus");
                }

                set {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public MSFC_HBAAdapterMethods_GetEventBufferReturnValue(System.Management.ManagementBaseObject obj) {
                this.ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Result of SendRLS; same layout and name strings as the SendRPL result.
        /// </summary>
        public class MSFC_HBAAdapterMethods_SendRLSReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? ActualRspBufferSize {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("ActualRspBufferSize");
                }

                set {
                    ManagementBaseObject["ActualRspBufferSize"] = value;
                }
            }
            public uint? HBAStatus {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("HBAStatus");
                }

                set {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public byte[] RspBuffer {
                get {
                    return (byte[])ManagementBaseObject.GetPropertyValue("RspBuffer");
                }

                set {
                    ManagementBaseObject["RspBuffer"] = value;
                }
            }
            public uint? TotalRspBufferSize {
                get {
                    return (uint?)ManagementBaseObject.GetPropertyValue("TotalRspBufferSize");
                }

                set {
                    ManagementBaseObject["TotalRspBufferSize"] = value;
                }
            }
            public MSFC_HBAAdapterMethods_SendRLSReturnValue(System.Management.ManagementBaseObject obj) {
                this.ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Both indexes are nullable; passing null sets that in-parameter to null rather than
        /// leaving it out, and what WMI does with a null index is decided by the provider, not by
        /// this code.
        /// </summary>
        public MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_GetDiscoveredPortAttributesReturnValue GetDiscoveredPortAttributes(uint? DiscoveredPortIndex, uint? PortIndex) {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetDiscoveredPortAttributes");
            // Parameters are filled by name, so the order of these assignments does not matter,
            // but each name string must match the WMI parameter exactly.
            inParams["DiscoveredPortIndex"] = DiscoveredPortIndex;
            inParams["PortIndex"] = PortIndex;
            return new MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_GetDiscoveredPortAttributesReturnValue((ManagementObject.InvokeMethod("GetDiscoveredPortAttributes", inParams, null)));
        }

        /// <summary>
        /// The port is chosen by the wwn bytes as given; the array is passed through with no length
        /// check.
        /// </summary>
        public MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_GetPortAttributesByWWNReturnValue GetPortAttributesByWWN(byte[] wwn) {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetPortAttributesByWWN");
            inParams["wwn"] = wwn;
            return new MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_GetPortAttributesByWWNReturnValue((ManagementObject.InvokeMethod("GetPortAttributesByWWN", inParams, null)));
        }

        /// <summary>
        /// Sends no input values; the returned object is wrapped without any typed access, so any
        /// change it triggers is only visible through later calls or queries.
        /// </summary>
        public MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_RefreshInformationReturnValue RefreshInformation() {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RefreshInformation");
            return new MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_RefreshInformationReturnValue((ManagementObject.InvokeMethod("RefreshInformation", inParams, null)));
        }

        /// <summary>
        /// RequestBufferCount is passed on its own and is not derived from RequestBuffer.Length, so
        /// a caller must keep the two in agreement.
        /// </summary>
        public MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_SendCTPassThruReturnValue SendCTPassThru(byte[] PortWWN, byte[] RequestBuffer, uint? RequestBufferCount) {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SendCTPassThru");
            inParams["PortWWN"] = PortWWN;
            inParams["RequestBuffer"] = RequestBuffer;
            inParams["RequestBufferCount"] = RequestBufferCount;
            return new MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_SendCTPassThruReturnValue((ManagementObject.InvokeMethod("SendCTPassThru", inParams, null)));
        }

        /// <summary>
        /// wwntype is forwarded unchanged; this code does not check it against the wwn bytes.
        /// </summary>
        public MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_SendRNIDReturnValue SendRNID(byte[] wwn, uint? wwntype) {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SendRNID");
            inParams["wwn"] = wwn;
            inParams["wwntype"] = wwntype;
            return new MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_SendRNIDReturnValue((ManagementObject.InvokeMethod("SendRNID", inParams, null)));
        }

        /// <summary>
        /// All four inputs are forwarded by name, and any of them may be null; none is filled in
        /// from the others.
        /// </summary>
        public MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_SendRNIDV2ReturnValue SendRNIDV2(uint? DestFCID, byte[] DestWWN, uint? NodeIdDataFormat, byte[] PortWWN) {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SendRNIDV2");
            inParams["DestFCID"] = DestFCID;
            inParams["DestWWN"] = DestWWN;
            inParams["NodeIdDataFormat"] = NodeIdDataFormat;
            inParams["PortWWN"] = PortWWN;
            return new MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_SendRNIDV2ReturnValue((ManagementObject.InvokeMethod("SendRNIDV2", inParams, null)));
        }

        /// <summary>
        /// The WMI parameter names mix cases here, agent_domain and portIndex beside AgentWWN and
        /// PortWWN, and each string must keep the exact spelling WMI uses.
        /// </summary>
        public MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_SendRPLReturnValue SendRPL(byte[] AgentWWN, uint? agent_domain, uint? portIndex, byte[] PortWWN) {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SendRPL");
            inParams["AgentWWN"] = AgentWWN;
            inParams["agent_domain"] = agent_domain;
            inParams["portIndex"] = portIndex;
            inParams["PortWWN"] = PortWWN;
            return new MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_SendRPLReturnValue((ManagementObject.InvokeMethod("SendRPL", inParams, null)));
        }

        /// <summary>
        /// Five inputs are copied by name into the parameter object and the out-parameters come
        /// back as an RPS result wrapper.
        /// </summary>
        public MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_SendRPSReturnValue SendRPS(uint? AgentDomain, byte[] AgentWWN, uint? ObjectPortNumber, byte[] ObjectWWN, byte[] PortWWN) {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SendRPS");
            inParams["AgentDomain"] = AgentDomain;
            inParams["AgentWWN"] = AgentWWN;
            inParams["ObjectPortNumber"] = ObjectPortNumber;
            inParams["ObjectWWN"] = ObjectWWN;
            inParams["PortWWN"] = PortWWN;
            return new MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_SendRPSReturnValue((ManagementObject.InvokeMethod("SendRPS", inParams, null)));
        }

        /// <summary>
        /// Domain, PortWWN and WWN are forwarded unchanged; nothing here checks or converts them.
        /// </summary>
        public MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_SendSRLReturnValue SendSRL(uint? Domain, byte[] PortWWN, byte[] WWN) {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SendSRL");
            inParams["Domain"] = Domain;
            inParams["PortWWN"] = PortWWN;
            inParams["WWN"] = WWN;
            return new MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_SendSRLReturnValue((ManagementObject.InvokeMethod("SendSRL", inParams, null)));
        }

        /// <summary>
        /// Function and Type are plain bytes, not nullable, so unlike most arguments here they
        /// cannot be passed as null and are always sent with a value.
        /// </summary>
        public MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_SendLIRRReturnValue SendLIRR(byte[] DestWWN, byte Function, byte[] SourceWWN, byte Type) {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SendLIRR");
            inParams["DestWWN"] = DestWWN;
            inParams["Function"] = Function;
            inParams["SourceWWN"] = SourceWWN;
            inParams["Type"] = Type;
            return new MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_SendLIRRReturnValue((ManagementObject.InvokeMethod("SendLIRR", inParams, null)));
        }

        /// <summary>
        /// FC4Type is a plain byte and is always sent; PortWWN may be null.
        /// </summary>
        public MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_GetFC4StatisticsReturnValue GetFC4Statistics(byte FC4Type, byte[] PortWWN) {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetFC4Statistics");
            inParams["FC4Type"] = FC4Type;
            inParams["PortWWN"] = PortWWN;
            return new MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_GetFC4StatisticsReturnValue((ManagementObject.InvokeMethod("GetFC4Statistics", inParams, null)));
        }

        /// <summary>
        /// The HBAScsiID object is assigned straight into the in-parameters; this method does not
        /// convert it.
        /// </summary>
        public MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_GetFCPStatisticsReturnValue GetFCPStatistics(MelvoTro.root.wmi.HBAScsiID ScsiId) {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetFCPStatistics");
            inParams["ScsiId"] = ScsiId;
            return new MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_GetFCPStatisticsReturnValue((ManagementObject.InvokeMethod("GetFCPStatistics", inParams, null)));
        }

        /// <summary>
        /// The Cdb bytes are passed as given; this method does not build or check them, and FcLun
        /// is forwarded as a nullable 64-bit value.
        /// </summary>
        public MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_ScsiInquiryReturnValue ScsiInquiry(byte[] Cdb, byte[] DiscoveredPortWWN, ulong? FcLun, byte[] HbaPortWWN) {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("ScsiInquiry");
            inParams["Cdb"] = Cdb;
            inParams["DiscoveredPortWWN"] = DiscoveredPortWWN;
            inParams["FcLun"] = FcLun;
            inParams["HbaPortWWN"] = HbaPortWWN;
            return new MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_ScsiInquiryReturnValue((ManagementObject.InvokeMethod("ScsiInquiry", inParams, null)));
        }

        /// <summary>
        /// Takes the same four inputs by the same names as ScsiInquiry; only the WMI method name
        /// string differs.
        /// </summary>
        public MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_ScsiReadCapacityReturnValue ScsiReadCapacity(byte[] Cdb, byte[] DiscoveredPortWWN, ulong? FcLun, byte[] HbaPortWWN) {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("ScsiReadCapacity");
            inParams["Cdb"] = Cdb;
            inParams["DiscoveredPortWWN"] = DiscoveredPortWWN;
            inParams["FcLun"] = FcLun;
            inParams["HbaPortWWN"] = HbaPortWWN;
            return new MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_ScsiReadCapacityReturnValue((ManagementObject.InvokeMethod("ScsiReadCapacity", inParams, null)));
        }

        /// <summary>
        /// Unlike ScsiInquiry and ScsiReadCapacity, this call takes no FcLun, only the Cdb and the
        /// two port WWNs.
        /// </summary>
        public MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_ScsiReportLunsReturnValue ScsiReportLuns(byte[] Cdb, byte[] DiscoveredPortWWN, byte[] HbaPortWWN) {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("ScsiReportLuns");
            inParams["Cdb"] = Cdb;
            inParams["DiscoveredPortWWN"] = DiscoveredPortWWN;
            inParams["HbaPortWWN"] = HbaPortWWN;
            return new MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_ScsiReportLunsReturnValue((ManagementObject.InvokeMethod("ScsiReportLuns", inParams, null)));
        }

        /// <summary>
        /// Takes no inputs; the events, their count and a status come back in the wrapped
        /// out-parameters.
        /// </summary>
        public MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_GetEventBufferReturnValue GetEventBuffer() {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetEventBuffer");
            return new MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_GetEventBufferReturnValue((ManagementObject.InvokeMethod("GetEventBuffer", inParams, null)));
        }

        /// <summary>
        /// Both WWNs are forwarded as given, and the response arrives as an RLS result wrapper with
        /// its actual and total sizes.
        /// </summary>
        public MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_SendRLSReturnValue SendRLS(byte[] DestWWN, byte[] PortWWN) {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SendRLS");
            inParams["DestWWN"] = DestWWN;
            inParams["PortWWN"] = PortWWN;
            return new MelvoTro.root.wmi.MSFC_HBAAdapterMethods.MSFC_HBAAdapterMethods_SendRLSReturnValue((ManagementObject.InvokeMethod("SendRLS", inParams, null)));
        }
    }
}
