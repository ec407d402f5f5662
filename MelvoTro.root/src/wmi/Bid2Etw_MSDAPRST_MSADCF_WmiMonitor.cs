/*
 * Wraps classes from the root\WMI namespace of Windows Management Instrumentation as typed C#
 * objects. Each object holds one ManagementObject and reads or writes its named properties through
 * that object's string indexer. Every class has the same static GetInstances. It connects to
 * \\computer\Root\WMI, runs a WQL "select *" over its own class with an optional where clause, and
 * wraps each returned instance. Scalar getters use as-casts, so a null value or one boxed as
 * another type reads as null. Array getters hand conversion to helpers on
 * MelvoTro.root.cimv2.CIM_VolatileStorage. Setters only change the in-memory object, because
 * nothing here calls Put.
 */
namespace MelvoTro.root.wmi {
    using System;
    using System.Management;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Wraps one Bid2Etw_MSDAPRST_1_Trace_TextA instance and exposes two of its properties, ModID
    /// and msgStr, under their WMI names.
    /// </summary>
    public class Bid2Etw_MSDAPRST_1_Trace_TextA
			{
				/// <summary>
				/// Every accessor below reads this property on each call, so assigning a different
				/// object redirects all of them at once. If it is null, each accessor throws
				/// NullReferenceException.
				/// </summary>
				public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Reads as null unless the boxed value is exactly a uint. For example, a boxed uint 5
        /// gives 5, but a boxed int 5 fails the as-cast and gives null.
        /// </summary>
        public System.Nullable<uint> ModID {
            get {
                return ManagementObject["ModID"] as System.Nullable<uint>;
            }
            set {
                // Assigning a Nullable<uint> to the object indexer boxes the uint, or stores null
                // when it has no value. The change stays on this local copy.
                ManagementObject["ModID"] = value;
            }
        }

        /// <summary>
        /// Returned exactly as WMI supplied it, with no cast, so the caller decides how to
        /// interpret the value.
        /// </summary>
        public object msgStr {
            get {
                return ManagementObject["msgStr"];
            }
            set {
                ManagementObject["msgStr"] = value;
            }
        }

        /// <summary>
        /// Stores the given object without checking it; a null argument only fails later, when an
        /// accessor is used.
        /// </summary>
        public Bid2Etw_MSDAPRST_1_Trace_TextA(System.Management.ManagementObject obj) {
				    ManagementObject = obj;
				}
        /// <summary>
        /// Builds a fresh scope, query and searcher on every call, so nothing is cached between
        /// calls. The list holds snapshots taken when the query ran. Any connection or query error
        /// propagates to the caller, and no partial list is returned.
        /// </summary>
        public static System.Collections.Generic.IList<Bid2Etw_MSDAPRST_1_Trace_TextA> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<Bid2Etw_MSDAPRST_1_Trace_TextA> arr = new System.Collections.Generic.List<Bid2Etw_MSDAPRST_1_Trace_TextA>();
            // With the default "." the format string yields \\.\Root\WMI, the local machine. With
            // another computer name it points at that host's Root\WMI namespace.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(string.Format("\\\\{0}\\Root\\WMI", computerName));
            // Connects explicitly before the query is built, so an unreachable host or a denied
            // login throws here.
            scope.Connect();
            string queryStr = "select * from Bid2Etw_MSDAPRST_1_Trace_TextA";
            // A null or empty filter leaves the plain "select *". Any other text is appended
            // verbatim, unescaped and unchecked. For example, filter "ModID = 3" gives "select *
            // from Bid2Etw_MSDAPRST_1_Trace_TextA where ModID = 3". A malformed condition fails
            // when the query runs.
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryStr);

            System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher(scope, query);
            // The TimeSpan constructor here takes hours, minutes and seconds, so connectTimeout
            // counts minutes: the default 20 becomes 20 minutes. It is applied to the search
            // options, not to the Connect call above.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            // Get runs the query, and each result is wrapped once, in the order enumerated. No
            // matching instances returns an empty list, not null.
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                arr.Add(new Bid2Etw_MSDAPRST_1_Trace_TextA(obj));
            }
            return arr;
        }

    }
    /// <summary>
    /// Same shape and accessors as Bid2Etw_MSDAPRST_1_Trace_TextA; the two differ only in the WMI
    /// class they wrap and query.
    /// </summary>
    public class Bid2Etw_MSDAPRST_1_Trace_TextW
			{
				public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Same exact-type rule as the TextA wrapper: only a boxed uint survives the as-cast.
        /// </summary>
        public System.Nullable<uint> ModID {
            get {
                return ManagementObject["ModID"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ModID"] = value;
            }
        }

        /// <summary>
        /// Passed through untouched, whatever runtime type WMI delivered.
        /// </summary>
        public object msgStr {
            get {
                return ManagementObject["msgStr"];
            }
            set {
                ManagementObject["msgStr"] = value;
            }
        }

        public Bid2Etw_MSDAPRST_1_Trace_TextW(System.Management.ManagementObject obj) {
				    ManagementObject = obj;
				}
        /// <summary>
        /// Repeats the TextA query steps. The class name in the query text is fixed, so the filter
        /// can narrow the rows but cannot switch the class.
        /// </summary>
        public static System.Collections.Generic.IList<Bid2Etw_MSDAPRST_1_Trace_TextW> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<Bid2Etw_MSDAPRST_1_Trace_TextW> arr = new System.Collections.Generic.List<Bid2Etw_MSDAPRST_1_Trace_TextW>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(string.Format("\\\\{0}\\Root\\WMI", computerName));
            scope.Connect();
            string queryStr = "select * from Bid2Etw_MSDAPRST_1_Trace_TextW";
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryStr);

            System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher(scope, query);
            // Again minutes, not seconds: a connectTimeout of 1 allows one minute for the search.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                arr.Add(new Bid2Etw_MSDAPRST_1_Trace_TextW(obj));
            }
            return arr;
        }

    }
    /// <summary>
    /// Wraps a CtlGuidBthMtpEnum instance, exposing only its Flags property.
    /// </summary>
    public class CtlGuidBthMtpEnum
			{
				public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Null when the stored value is null or not boxed as uint. The bits are not decoded here.
        /// </summary>
        public System.Nullable<uint> Flags {
            get {
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["Flags"] = value;
            }
        }

        public CtlGuidBthMtpEnum(System.Management.ManagementObject obj) {
				    ManagementObject = obj;
				}
        /// <summary>
        /// Each call returns new wrappers over new ManagementObject instances, so two calls never
        /// share objects even when they describe the same WMI instance.
        /// </summary>
        public static System.Collections.Generic.IList<CtlGuidBthMtpEnum> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<CtlGuidBthMtpEnum> arr = new System.Collections.Generic.List<CtlGuidBthMtpEnum>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(string.Format("\\\\{0}\\Root\\WMI", computerName));
            scope.Connect();
            string queryStr = "select * from CtlGuidBthMtpEnum";
            if (!string.IsNullOrEmpty(filter)) {
                // The filter text becomes the entire where clause, so it may combine conditions
                // with and/or as WQL allows.
                queryStr += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryStr);

            System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                arr.Add(new CtlGuidBthMtpEnum(obj));
            }
            return arr;
        }

    }
    /// <summary>
    /// Wraps a MsftDiscFormat2StreamRandom instance with two uint properties, Flags and Level, read
    /// independently.
    /// </summary>
    public class MsftDiscFormat2StreamRandom
			{
				public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<uint> Flags {
            get {
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["Flags"] = value;
            }
        }

        /// <summary>
        /// Read and written like Flags; nothing here relates Level to Flags or limits its range.
        /// </summary>
        public System.Nullable<uint> Level {
            get {
                return ManagementObject["Level"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["Level"] = value;
            }
        }

        public MsftDiscFormat2StreamRandom(System.Management.ManagementObject obj) {
				    ManagementObject = obj;
				}
        /// <summary>
        /// Same query pattern as the other wrappers; only the class name and the wrapper type
        /// differ.
        /// </summary>
        public static System.Collections.Generic.IList<MsftDiscFormat2StreamRandom> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<MsftDiscFormat2StreamRandom> arr = new System.Collections.Generic.List<MsftDiscFormat2StreamRandom>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(string.Format("\\\\{0}\\Root\\WMI", computerName));
            scope.Connect();
            string queryStr = "select * from MsftDiscFormat2StreamRandom";
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryStr);

            System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                arr.Add(new MsftDiscFormat2StreamRandom(obj));
            }
            return arr;
        }

    }
    /// <summary>
    /// Exposes no typed properties. Callers read values directly through ManagementObject with the
    /// property name.
    /// </summary>
    public class Bid2Etw_MSADCF_1
			{
				public System.Management.ManagementObject ManagementObject { get; set; }

        public Bid2Etw_MSADCF_1(System.Management.ManagementObject obj) {
				    ManagementObject = obj;
				}
        /// <summary>
        /// Still useful for counting instances or for passing the raw objects on, since every
        /// returned row is wrapped unchanged.
        /// </summary>
        public static System.Collections.Generic.IList<Bid2Etw_MSADCF_1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<Bid2Etw_MSADCF_1> arr = new System.Collections.Generic.List<Bid2Etw_MSADCF_1>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(string.Format("\\\\{0}\\Root\\WMI", computerName));
            scope.Connect();
            string queryStr = "select * from Bid2Etw_MSADCF_1";
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryStr);

            System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                arr.Add(new Bid2Etw_MSADCF_1(obj));
            }
            return arr;
        }

    }
    /// <summary>
    /// Like Bid2Etw_MSADCF_1, this wrapper offers only the raw ManagementObject.
    /// </summary>
    public class Bid2Etw_MSADCF_1_Trace
			{
				public System.Management.ManagementObject ManagementObject { get; set; }

        public Bid2Etw_MSADCF_1_Trace(System.Management.ManagementObject obj) {
				    ManagementObject = obj;
				}
        /// <summary>
        /// Follows the shared query steps; the filter must name properties that
        /// Bid2Etw_MSADCF_1_Trace itself defines, or the query fails at run time.
        /// </summary>
        public static System.Collections.Generic.IList<Bid2Etw_MSADCF_1_Trace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<Bid2Etw_MSADCF_1_Trace> arr = new System.Collections.Generic.List<Bid2Etw_MSADCF_1_Trace>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(string.Format("\\\\{0}\\Root\\WMI", computerName));
            scope.Connect();
            string queryStr = "select * from Bid2Etw_MSADCF_1_Trace";
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryStr);

            System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                arr.Add(new Bid2Etw_MSADCF_1_Trace(obj));
            }
            return arr;
        }

    }
    /// <summary>
    /// Carries the same ModID and msgStr pair as the MSDAPRST text wrappers, but over the MSADCF
    /// trace class.
    /// </summary>
    public class Bid2Etw_MSADCF_1_Trace_TextW
			{
				public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<uint> ModID {
            get {
                return ManagementObject["ModID"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ModID"] = value;
            }
        }

        /// <summary>
        /// Not converted to string; the caller gets the raw value, which may be null.
        /// </summary>
        public object msgStr {
            get {
                return ManagementObject["msgStr"];
            }
            set {
                ManagementObject["msgStr"] = value;
            }
        }

        public Bid2Etw_MSADCF_1_Trace_TextW(System.Management.ManagementObject obj) {
				    ManagementObject = obj;
				}
        /// <summary>
        /// A filter on ModID here, such as "ModID = 1", limits the rows before they are wrapped.
        /// </summary>
        public static System.Collections.Generic.IList<Bid2Etw_MSADCF_1_Trace_TextW> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<Bid2Etw_MSADCF_1_Trace_TextW> arr = new System.Collections.Generic.List<Bid2Etw_MSADCF_1_Trace_TextW>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(string.Format("\\\\{0}\\Root\\WMI", computerName));
            scope.Connect();
            string queryStr = "select * from Bid2Etw_MSADCF_1_Trace_TextW";
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryStr);

            System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                arr.Add(new Bid2Etw_MSADCF_1_Trace_TextW(obj));
            }
            return arr;
        }

    }
    /// <summary>
    /// Mirror of Bid2Etw_MSADCF_1_Trace_TextW; only the WMI class name differs.
    /// </summary>
    public class Bid2Etw_MSADCF_1_Trace_TextA
			{
				public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// A value that is not a boxed uint reads as null here too, so null does not prove the
        /// property is unset.
        /// </summary>
        public System.Nullable<uint> ModID {
            get {
                return ManagementObject["ModID"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ModID"] = value;
            }
        }

        public object msgStr {
            get {
                return ManagementObject["msgStr"];
            }
            set {
                ManagementObject["msgStr"] = value;
            }
        }

        public Bid2Etw_MSADCF_1_Trace_TextA(System.Management.ManagementObject obj) {
				    ManagementObject = obj;
				}
        /// <summary>
        /// Result order is whatever the searcher enumerates; the list is not sorted.
        /// </summary>
        public static System.Collections.Generic.IList<Bid2Etw_MSADCF_1_Trace_TextA> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<Bid2Etw_MSADCF_1_Trace_TextA> arr = new System.Collections.Generic.List<Bid2Etw_MSADCF_1_Trace_TextA>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(string.Format("\\\\{0}\\Root\\WMI", computerName));
            scope.Connect();
            string queryStr = "select * from Bid2Etw_MSADCF_1_Trace_TextA";
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryStr);

            System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                arr.Add(new Bid2Etw_MSADCF_1_Trace_TextA(obj));
            }
            return arr;
        }

    }
    /// <summary>
    /// Raw wrapper over MSMonitorClass with no typed accessors.
    /// </summary>
    public class MSMonitorClass
			{
				public System.Management.ManagementObject ManagementObject { get; set; }

        public MSMonitorClass(System.Management.ManagementObject obj) {
				    ManagementObject = obj;
				}
        /// <summary>
        /// Same steps as the other queries, with the scope hard-wired to Root\WMI, so this wrapper
        /// cannot read another namespace.
        /// </summary>
        public static System.Collections.Generic.IList<MSMonitorClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<MSMonitorClass> arr = new System.Collections.Generic.List<MSMonitorClass>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(string.Format("\\\\{0}\\Root\\WMI", computerName));
            scope.Connect();
            string queryStr = "select * from MSMonitorClass";
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryStr);

            System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                arr.Add(new MSMonitorClass(obj));
            }
            return arr;
        }

    }
    /// <summary>
    /// Wraps one WmiMonitorID instance. It mixes scalar properties, read with as-casts, and array
    /// properties, converted by helpers in the cimv2 namespace.
    /// </summary>
    public class WmiMonitorID
			{
				public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Null unless the value is a boxed bool.
        /// </summary>
        public System.Nullable<bool> Active {
            get {
                return ManagementObject["Active"] as System.Nullable<bool>;
            }
            set {
                ManagementObject["Active"] = value;
            }
        }

        /// <summary>
        /// The as-cast yields null both when the value is null and when it is not a string.
        /// </summary>
        public string InstanceName {
            get {
                return ManagementObject["InstanceName"] as string;
            }
            set {
                ManagementObject["InstanceName"] = value;
            }
        }

        /// <summary>
        /// Conversion to Nullable&lt;uint&gt;[] is left entirely to
        /// CIM_VolatileStorage.ToNullableUIntArray. The setter stores the Nullable&lt;uint&gt;[]
        /// itself, without converting it back.
        /// </summary>
        public System.Nullable<uint>[] ManufacturerName {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["ManufacturerName"]);
            }
            set {
                ManagementObject["ManufacturerName"] = value;
            }
        }

        /// <summary>
        /// Uses the same helper and the same one-way conversion as ManufacturerName.
        /// </summary>
        public System.Nullable<uint>[] ProductCodeID {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["ProductCodeID"]);
            }
            set {
                ManagementObject["ProductCodeID"] = value;
            }
        }

        /// <summary>
        /// Same pattern again; the elements are not turned into text here.
        /// </summary>
        public System.Nullable<uint>[] SerialNumberID {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["SerialNumberID"]);
            }
            set {
                ManagementObject["SerialNumberID"] = value;
            }
        }

        /// <summary>
        /// Read independently of UserFriendlyNameLength; nothing here trims this array to that
        /// length or checks that the two agree.
        /// </summary>
        public System.Nullable<uint>[] UserFriendlyName {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["UserFriendlyName"]);
            }
            set {
                ManagementObject["UserFriendlyName"] = value;
            }
        }

        /// <summary>
        /// A plain uint read; it does not affect how UserFriendlyName is returned.
        /// </summary>
        public System.Nullable<uint> UserFriendlyNameLength {
            get {
                return ManagementObject["UserFriendlyNameLength"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["UserFriendlyNameLength"] = value;
            }
        }

        /// <summary>
        /// Cast to byte, while YearOfManufacture is cast to uint. Each getter needs its own exact
        /// boxed type, so a value boxed as uint would read as null here.
        /// </summary>
        public System.Nullable<byte> WeekOfManufacture {
            get {
                return ManagementObject["WeekOfManufacture"] as System.Nullable<byte>;
            }
            set {
                ManagementObject["WeekOfManufacture"] = value;
            }
        }

        /// <summary>
        /// Returned as stored, with no offset or adjustment applied.
        /// </summary>
        public System.Nullable<uint> YearOfManufacture {
            get {
                return ManagementObject["YearOfManufacture"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["YearOfManufacture"] = value;
            }
        }

        public WmiMonitorID(System.Management.ManagementObject obj) {
				    ManagementObject = obj;
				}
        /// <summary>
        /// A filter such as "Active = TRUE" gives "select * from WmiMonitorID where Active = TRUE".
        /// </summary>
        public static System.Collections.Generic.IList<WmiMonitorID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<WmiMonitorID> arr = new System.Collections.Generic.List<WmiMonitorID>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(string.Format("\\\\{0}\\Root\\WMI", computerName));
            scope.Connect();
            string queryStr = "select * from WmiMonitorID";
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryStr);

            System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                arr.Add(new WmiMonitorID(obj));
            }
            return arr;
        }

    }
    /// <summary>
    /// Wraps a WmiMonitorConnectionParams instance with three properties: Active, InstanceName and
    /// VideoOutputTechnology.
    /// </summary>
    public class WmiMonitorConnectionParams
			{
				public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<bool> Active {
            get {
                return ManagementObject["Active"] as System.Nullable<bool>;
            }
            set {
                ManagementObject["Active"] = value;
            }
        }

        public string InstanceName {
            get {
                return ManagementObject["InstanceName"] as string;
            }
            set {
                ManagementObject["InstanceName"] = value;
            }
        }

        /// <summary>
        /// Returned as the raw uint code; nothing here maps it to a named technology.
        /// </summary>
        public System.Nullable<uint> VideoOutputTechnology {
            get {
                return ManagementObject["VideoOutputTechnology"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["VideoOutputTechnology"] = value;
            }
        }

        public WmiMonitorConnectionParams(System.Management.ManagementObject obj) {
				    ManagementObject = obj;
				}
        /// <summary>
        /// Shares every step with the other GetInstances methods, including the minutes-based
        /// timeout.
        /// </summary>
        public static System.Collections.Generic.IList<WmiMonitorConnectionParams> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<WmiMonitorConnectionParams> arr = new System.Collections.Generic.List<WmiMonitorConnectionParams>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(string.Format("\\\\{0}\\Root\\WMI", computerName));
            scope.Connect();
            string queryStr = "select * from WmiMonitorConnectionParams";
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryStr);

            System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                arr.Add(new WmiMonitorConnectionParams(obj));
            }
            return arr;
        }

    }
    /// <summary>
    /// Wraps a WmiMonitorRawEEdidV1Block instance, whose Content is a byte array and whose Id and
    /// Type are single bytes.
    /// </summary>
    public class WmiMonitorRawEEdidV1Block
			{
				public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<bool> Active {
            get {
                return ManagementObject["Active"] as System.Nullable<bool>;
            }
            set {
                ManagementObject["Active"] = value;
            }
        }

        /// <summary>
        /// Conversion is left to CIM_VolatileStorage.ToNullableByteArray. The setter writes the
        /// Nullable&lt;byte&gt;[] back as given.
        /// </summary>
        public System.Nullable<byte>[] Content {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Content"]);
            }
            set {
                ManagementObject["Content"] = value;
            }
        }

        /// <summary>
        /// A value boxed as any type other than byte reads as null.
        /// </summary>
        public System.Nullable<byte> Id {
            get {
                return ManagementObject["Id"] as System.Nullable<byte>;
            }
            set {
                ManagementObject["Id"] = value;
            }
        }

        public string InstanceName {
            get {
                return ManagementObject["InstanceName"] as string;
            }
            set {
                ManagementObject["InstanceName"] = value;
            }
        }

        /// <summary>
        /// Same exact-byte rule as Id; the value is not interpreted here.
        /// </summary>
        public System.Nullable<byte> Type {
            get {
                return ManagementObject["Type"] as System.Nullable<byte>;
            }
            set {
                ManagementObject["Type"] = value;
            }
        }

        public WmiMonitorRawEEdidV1Block(System.Management.ManagementObject obj) {
				    ManagementObject = obj;
				}
        /// <summary>
        /// Returns one wrapper per instance the provider reports, with no grouping by InstanceName.
        /// </summary>
        public static System.Collections.Generic.IList<WmiMonitorRawEEdidV1Block> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<WmiMonitorRawEEdidV1Block> arr = new System.Collections.Generic.List<WmiMonitorRawEEdidV1Block>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(string.Format("\\\\{0}\\Root\\WMI", computerName));
            scope.Connect();
            string queryStr = "select * from WmiMonitorRawEEdidV1Block";
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryStr);

            System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                arr.Add(new WmiMonitorRawEEdidV1Block(obj));
            }
            return arr;
        }

    }
    /// <summary>
    /// Wraps a WmiMonitorListedFrequencyRanges instance, whose ranges come back as an untyped
    /// array.
    /// </summary>
    public class WmiMonitorListedFrequencyRanges
			{
				public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<bool> Active {
            get {
                return ManagementObject["Active"] as System.Nullable<bool>;
            }
            set {
                ManagementObject["Active"] = value;
            }
        }

        public string InstanceName {
            get {
                return ManagementObject["InstanceName"] as string;
            }
            set {
                ManagementObject["InstanceName"] = value;
            }
        }

        /// <summary>
        /// An array of any reference type passes this as-cast through array covariance. An array of
        /// a value type, such as uint[], does not and reads as null. The elements are not unpacked
        /// here.
        /// </summary>
        public object[] MonitorFreqRanges {
            get {
                return ManagementObject["MonitorFreqRanges"] as object[];
            }
            set {
                ManagementObject["MonitorFreqRanges"] = value;
            }
        }

        /// <summary>
        /// Read on its own; nothing here checks it against MonitorFreqRanges.Length.
        /// </summary>
        public System.Nullable<uint> NumOfMonitorFreqRanges {
            get {
                return ManagementObject["NumOfMonitorFreqRanges"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["NumOfMonitorFreqRanges"] = value;
            }
        }

        public WmiMonitorListedFrequencyRanges(System.Management.ManagementObject obj) {
				    ManagementObject = obj;
				}
        /// <summary>
        /// Same query steps; each returned instance keeps its own MonitorFreqRanges array inside
        /// its ManagementObject.
        /// </summary>
        public static System.Collections.Generic.IList<WmiMonitorListedFrequencyRanges> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<WmiMonitorListedFrequencyRanges> arr = new System.Collections.Generic.List<WmiMonitorListedFrequencyRanges>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(string.Format("\\\\{0}\\Root\\WMI", computerName));
            scope.Connect();
            string queryStr = "select * from WmiMonitorListedFrequencyRanges";
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryStr);

            System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                arr.Add(new WmiMonitorListedFrequencyRanges(obj));
            }
            return arr;
        }

    }
    /// <summary>
    /// Wraps a WmiMonitorDigitalVideoInputParams instance with two bool properties and
    /// InstanceName.
    /// </summary>
    public class WmiMonitorDigitalVideoInputParams
			{
				public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<bool> Active {
            get {
                return ManagementObject["Active"] as System.Nullable<bool>;
            }
            set {
                ManagementObject["Active"] = value;
            }
        }

        public string InstanceName {
            get {
                return ManagementObject["InstanceName"] as string;
            }
            set {
                ManagementObject["InstanceName"] = value;
            }
        }

        /// <summary>
        /// Null unless the value is a boxed bool, so null and false are different results.
        /// </summary>
        public System.Nullable<bool> IsDFP1xCompatible {
            get {
                return ManagementObject["IsDFP1xCompatible"] as System.Nullable<bool>;
            }
            set {
                ManagementObject["IsDFP1xCompatible"] = value;
            }
        }

        public WmiMonitorDigitalVideoInputParams(System.Management.ManagementObject obj) {
				    ManagementObject = obj;
				}
        /// <summary>
        /// Each wrapper in the result owns the ManagementObject it was built from; the list keeps
        /// them alive after the searcher is gone.
        /// </summary>
        public static System.Collections.Generic.IList<WmiMonitorDigitalVideoInputParams> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<WmiMonitorDigitalVideoInputParams> arr = new System.Collections.Generic.List<WmiMonitorDigitalVideoInputParams>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(string.Format("\\\\{0}\\Root\\WMI", computerName));
            scope.Connect();
            string queryStr = "select * from WmiMonitorDigitalVideoInputParams";
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryStr);

            System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                arr.Add(new WmiMonitorDigitalVideoInputParams(obj));
            }
            return arr;
        }

    }
    /// <summary>
    /// Wraps a WmiMonitorAnalogVideoInputParams instance. Apart from Active and InstanceName, each
    /// property is a single byte.
    /// </summary>
    public class WmiMonitorAnalogVideoInputParams
			{
				public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<bool> Active {
            get {
                return ManagementObject["Active"] as System.Nullable<bool>;
            }
            set {
                ManagementObject["Active"] = value;
            }
        }

        /// <summary>
        /// Returned as a byte, not a bool, so callers compare against numeric values. A value not
        /// boxed as byte reads as null.
        /// </summary>
        public System.Nullable<byte> CompositeSyncSupported {
            get {
                return ManagementObject["CompositeSyncSupported"] as System.Nullable<byte>;
            }
            set {
                ManagementObject["CompositeSyncSupported"] = value;
            }
        }

        public string InstanceName {
            get {
                return ManagementObject["InstanceName"] as string;
            }
            set {
                ManagementObject["InstanceName"] = value;
            }
        }

        /// <summary>
        /// Same byte handling as CompositeSyncSupported.
        /// </summary>
        public System.Nullable<byte> SeparateSyncsSupported {
            get {
                return ManagementObject["SeparateSyncsSupported"] as System.Nullable<byte>;
            }
            set {
                ManagementObject["SeparateSyncsSupported"] = value;
            }
        }

        public System.Nullable<byte> SerrationOfVsyncRequired {
            get {
                return ManagementObject["SerrationOfVsyncRequired"] as System.Nullable<byte>;
            }
            set {
                ManagementObject["SerrationOfVsyncRequired"] = value;
            }
        }

        public System.Nullable<byte> SetupExpected {
            get {
                return ManagementObject["SetupExpected"] as System.Nullable<byte>;
            }
            set {
                ManagementObject["SetupExpected"] = value;
            }
        }

        /// <summary>
        /// A raw byte code, returned without mapping to named levels.
        /// </summary>
        public System.Nullable<byte> SignalLevelStandard {
            get {
                return ManagementObject["SignalLevelStandard"] as System.Nullable<byte>;
            }
            set {
                ManagementObject["SignalLevelStandard"] = value;
            }
        }

        public System.Nullable<byte> SyncOnGreenVideoSupported {
            get {
                return ManagementObject["SyncOnGreenVideoSupported"] as System.Nullable<byte>;
            }
            set {
                ManagementObject["SyncOnGreenVideoSupported"] = value;
            }
        }

        public WmiMonitorAnalogVideoInputParams(System.Management.ManagementObject obj) {
				    ManagementObject = obj;
				}
        /// <summary>
        /// The last copy of the shared query method; a change to the query pattern has to be
        /// repeated in every class in this file.
        /// </summary>
        public static System.Collections.Generic.IList<WmiMonitorAnalogVideoInputParams> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<WmiMonitorAnalogVideoInputParams> arr = new System.Collections.Generic.List<WmiMonitorAnalogVideoInputParams>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(string.Format("\\\\{0}\\Root\\WMI", computerName));
            scope.Connect();
            string queryStr = "select * from WmiMonitorAnalogVideoInputParams";
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryStr);

            System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher(scope, query);
            // connectTimeout counts minutes here as well, because the value fills the minutes slot
            // of the TimeSpan constructor.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                arr.Add(new WmiMonitorAnalogVideoInputParams(obj));
            }
            return arr;
        }
    }
}
