/*
 * Wraps instances of the system classes in the WMI namespace Root\StandardCimv2\embedded as typed
 * objects, each holding one ManagementObject and reading or writing its named properties through
 * that object's indexer. Every wrapper follows the same static GetInstances path: build a scope
 * for the given computer, connect, run a "select * from <class>" WQL query with an optional where
 * clause, and wrap each returned object in a new instance. Nothing is cached or shared between
 * calls; each call opens its own scope, and the returned wrappers keep the ManagementObject
 * references they were given. Property setters change only those local objects, since no wrapper
 * calls Put.
 */
namespace MelvoTro.root.standardcimv2.embedded {
	using System;
	using System.Management;
	using System.Collections.Generic;
	/// <summary>
	/// Holds no state besides ManagementObject, so two wrappers built over the same object see each
	/// other's property changes.
	/// </summary>
	public class __MethodProviderRegistration {
        /// <summary>
        /// Public and settable, so replacing it redirects every property to the new object. The
        /// constructor does not check for null, and with a null value every property accessor
        /// throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

		public string provider {
			get {
				// The as cast yields null both when the property is empty and when its value is
				// not a string, so a null here does not tell the two cases apart.
				return (ManagementObject["provider"] as string);
			}
			set {
				// Writes only the in-memory object; the change reaches WMI only if the caller
				// later calls Put on ManagementObject.
				ManagementObject["provider"] = value;
			}
		}
		
		public __MethodProviderRegistration(ManagementObject obj) {
			ManagementObject = obj;
		}

		/// <summary>
		/// computerName defaults to ".", the local machine in WMI paths, so the default scope is
		/// \\.\Root\StandardCimv2\embedded. Exceptions from connecting or querying are not caught
		/// and reach the caller; because the list is returned only at the end, a failure during
		/// enumeration loses any objects already read.
		/// </summary>
		public static IList<__MethodProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<__MethodProviderRegistration> rtn = new List<__MethodProviderRegistration>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\StandardCimv2\\embedded");
			// Connect runs before the query and is not bounded by connectTimeout, which is applied
			// only to the searcher options below.
			scope.Connect();
			
			var queryString = "select * from __MethodProviderRegistration";
			// A null or empty filter leaves the query unrestricted. Otherwise the text is appended
			// verbatim, so it must be a complete WQL condition: filter "provider = 'X'" yields
			// "select * from __MethodProviderRegistration where provider = 'X'".
			if (!string.IsNullOrEmpty(filter)) {
				queryString += $" where " + filter;
			}
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			// TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so the
			// default 20 gives a 20-minute query timeout, not 20 seconds; passing 0 gives
			// TimeSpan.Zero.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			// The foreach casts each item of the collection to ManagementObject; a query that
			// matches nothing leaves rtn empty rather than null.
			foreach (ManagementObject obj in searcher.Get()) {
				rtn.Add(new __MethodProviderRegistration(obj));
			}

			return rtn;
		}
	
	}
	/// <summary>
	/// Same shape as the method-provider wrapper, with two extra nullable flags read from the
	/// wrapped object.
	/// </summary>
	public class __PropertyProviderRegistration {
        public ManagementObject ManagementObject { get; set; }

		public string provider {
			get {
				return (ManagementObject["provider"] as string);
			}
			set {
				ManagementObject["provider"] = value;
			}
		}
		
		public System.Nullable<bool> SupportsGet {
			get {
				// The as Nullable<bool> cast returns null when the property is unset and also when
				// its value is boxed as any type other than bool, so callers should read null as
				// unknown rather than false.
				return (ManagementObject["SupportsGet"] as System.Nullable<bool>);
			}
			set {
				// Assigning null stores a null value in the local object; a non-null value is
				// stored boxed as bool.
				ManagementObject["SupportsGet"] = value;
			}
		}
		
		public System.Nullable<bool> SupportsPut {
			get {
				// Read the same way as SupportsGet; the two flags are independent, and setting one
				// leaves the other untouched.
				return (ManagementObject["SupportsPut"] as System.Nullable<bool>);
			}
			set {
				ManagementObject["SupportsPut"] = value;
			}
		}
		
		public __PropertyProviderRegistration(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<__PropertyProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			// The list gets one wrapper per object, in the order the searcher yields them;
			// duplicates are not removed.
			List<__PropertyProviderRegistration > rtn = new List<__PropertyProviderRegistration >();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\StandardCimv2\\embedded");
			scope.Connect();
			
			var queryString = "select * from __PropertyProviderRegistration";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += $" where " + filter;
			}
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get()) {
				rtn.Add(new __PropertyProviderRegistration(obj));
			}

			return rtn;
		}
	
	}
	/// <summary>
	/// Pairs a provider name with an array of consumer class names, both read straight from the
	/// wrapped object.
	/// </summary>
	public class __EventConsumerProviderRegistration {
        public ManagementObject ManagementObject { get; set; }

		public string[] ConsumerClassNames {
			get {
				// Returns null when the property is unset or its value is not a string[], so
				// callers iterating it must check for null first.
				return (ManagementObject["ConsumerClassNames"] as string[]);
			}
			set {
				// Assigning replaces the whole array value; there is no way to set a single
				// element through this wrapper.
				ManagementObject["ConsumerClassNames"] = value;
			}
		}
		
		public string provider {
			get {
				return (ManagementObject["provider"] as string);
			}
			set {
				ManagementObject["provider"] = value;
			}
		}
		
		public __EventConsumerProviderRegistration(ManagementObject obj) {
			ManagementObject = obj;
		}

		/// <summary>
		/// Identical to the other GetInstances methods apart from the class name in the query and
		/// the wrapper type constructed.
		/// </summary>
		public static IList<__EventConsumerProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<__EventConsumerProviderRegistration> rtn = new List<__EventConsumerProviderRegistration>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\StandardCimv2\\embedded");
			scope.Connect();
			
			var queryString = "select * from __EventConsumerProviderRegistration";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += $" where " + filter;
			}
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get()) {
				rtn.Add(new __EventConsumerProviderRegistration(obj));
			}

			return rtn;
		}
	
	}
	/// <summary>
	/// Exposes only Name; any other property must be read through ManagementObject with its
	/// property name.
	/// </summary>
	public class __NAMESPACE {
        public ManagementObject ManagementObject { get; set; }

		public string Name {
			get {
				return (ManagementObject["Name"] as string);
			}
			set {
				ManagementObject["Name"] = value;
			}
		}
		
		public __NAMESPACE(ManagementObject obj) {
			ManagementObject = obj;
		}

		/// <summary>
		/// In WMI, __NAMESPACE instances inside a namespace stand for its child namespaces, so this
		/// lists the children of Root\StandardCimv2\embedded on the chosen machine; computerName
		/// changes only the machine part of the path.
		/// </summary>
		public static IList<__NAMESPACE> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<__NAMESPACE> rtn = new List<__NAMESPACE>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\StandardCimv2\\embedded");
			scope.Connect();
			
			// The filter is appended the same way as elsewhere, e.g. "Name = 'X'" restricts the
			// list to the child with that name.
			var queryString = "select * from __NAMESPACE";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += $" where " + filter;
			}
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get()) {
				rtn.Add(new __NAMESPACE(obj));
			}

			return rtn;
		}
	
	}
	/// <summary>
	/// Has no typed properties; callers read values with ManagementObject[propertyName].
	/// </summary>
	public class __IndicationRelated {
        public ManagementObject ManagementObject { get; set; }

		public __IndicationRelated(ManagementObject obj) {
			ManagementObject = obj;
		}

		/// <summary>
		/// A WQL "select * from" query also returns instances of subclasses, so the wrappers here
		/// may hold objects of derived classes; the __CLASS system property on ManagementObject
		/// tells which class each one has.
		/// </summary>
		public static IList<__IndicationRelated> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<__IndicationRelated> rtn = new List<__IndicationRelated>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\StandardCimv2\\embedded");
			scope.Connect();
			
			var queryString = "select * from __IndicationRelated";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += $" where " + filter;
			}
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get()) {
				rtn.Add(new __IndicationRelated(obj));
			}

			return rtn;
		}
	
	}
	/// <summary>
	/// Links one filter to one consumer; both ends are held as strings, and the remaining
	/// properties are optional flags and numbers that read as null when unset.
	/// </summary>
	public class __FilterToConsumerBinding {
        public ManagementObject ManagementObject { get; set; }

		public string Consumer {
			get {
				// System.Management returns reference properties as object-path strings, so the
				// consumer itself must be fetched separately from this path.
				return (ManagementObject["Consumer"] as string);
			}
			set {
				ManagementObject["Consumer"] = value;
			}
		}
		
		public System.Nullable<byte>[] CreatorSID {
			get {
				// The raw value goes through CIM_VolatileStorage.ToNullableByteArray from the
				// root.cimv2 wrappers instead of an as cast, so this class needs that namespace
				// compiled alongside it.
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["CreatorSID"]);
			}
			set {
				// The setter stores the Nullable<byte>[] as given, without the conversion the
				// getter applies, so a read after a write returns whatever ToNullableByteArray
				// makes of that array.
				ManagementObject["CreatorSID"] = value;
			}
		}
		
		public System.Nullable<bool> DeliverSynchronously {
			get {
				return (ManagementObject["DeliverSynchronously"] as System.Nullable<bool>);
			}
			set {
				ManagementObject["DeliverSynchronously"] = value;
			}
		}
		
		public System.Nullable<uint> DeliveryQoS {
			get {
				// The as Nullable<uint> cast succeeds only for a value boxed as uint; a value
				// boxed as any other integer type reads as null.
				return (ManagementObject["DeliveryQoS"] as System.Nullable<uint>);
			}
			set {
				ManagementObject["DeliveryQoS"] = value;
			}
		}
		
		public string Filter {
			get {
				// Like Consumer, the filter end of the binding is an object-path string rather
				// than the filter object.
				return (ManagementObject["Filter"] as string);
			}
			set {
				ManagementObject["Filter"] = value;
			}
		}
		
		public System.Nullable<bool> MaintainSecurityContext {
			get {
				return (ManagementObject["MaintainSecurityContext"] as System.Nullable<bool>);
			}
			set {
				ManagementObject["MaintainSecurityContext"] = value;
			}
		}
		
		public System.Nullable<bool> SlowDownProviders {
			get {
				return (ManagementObject["SlowDownProviders"] as System.Nullable<bool>);
			}
			set {
				ManagementObject["SlowDownProviders"] = value;
			}
		}
		
		public __FilterToConsumerBinding(ManagementObject obj) {
			ManagementObject = obj;
		}

		/// <summary>
		/// Each call builds a fresh scope and searcher; calling it repeatedly reconnects every
		/// time.
		/// </summary>
		public static IList<__FilterToConsumerBinding> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<__FilterToConsumerBinding> rtn = new List<__FilterToConsumerBinding>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\StandardCimv2\\embedded");
			scope.Connect();
			
			var queryString = "select * from __FilterToConsumerBinding";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += $" where " + filter;
			}
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get()) {
				rtn.Add(new __FilterToConsumerBinding(obj));
			}

			return rtn;
		}
	
	}
	/// <summary>
	/// Common properties read from any consumer object; subclasses found by the query carry further
	/// properties reachable only through ManagementObject.
	/// </summary>
	public class __EventConsumer {
        public ManagementObject ManagementObject { get; set; }

		public System.Nullable<byte>[] CreatorSID {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["CreatorSID"]);
			}
			set {
				ManagementObject["CreatorSID"] = value;
			}
		}
		
		/// <summary>
		/// A null result means the property is unset or not a string; no default machine name is
		/// substituted.
		/// </summary>
		public string MachineName {
			get {
				return (ManagementObject["MachineName"] as string);
			}
			set {
				ManagementObject["MachineName"] = value;
			}
		}
		
		public System.Nullable<uint> MaximumQueueSize {
			get {
				// Read as uint; a null result means unset or a value boxed as another type, never
				// zero.
				return (ManagementObject["MaximumQueueSize"] as System.Nullable<uint>);
			}
			set {
				ManagementObject["MaximumQueueSize"] = value;
			}
		}
		
		public __EventConsumer(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<__EventConsumer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<__EventConsumer> rtn = new List<__EventConsumer>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\StandardCimv2\\embedded");
			scope.Connect();
			
			var queryString = "select * from __EventConsumer";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += $" where " + filter;
			}
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get()) {
				rtn.Add(new __EventConsumer(obj));
			}

			return rtn;
		}
	
	}
	/// <summary>
	/// Combines a count with an embedded object; neither is validated against the other.
	/// </summary>
	public class __AggregateEvent {
        public ManagementObject ManagementObject { get; set; }

		public System.Nullable<uint> NumberOfEvents {
			get {
				return (ManagementObject["NumberOfEvents"] as System.Nullable<uint>);
			}
			set {
				ManagementObject["NumberOfEvents"] = value;
			}
		}
		
		public object Representative {
			get {
				// Returned without any cast, so the caller must cast the embedded value to its
				// actual type; an empty property comes back as null.
				return (ManagementObject["Representative"]); 
			}
			set {
				ManagementObject["Representative"] = value;
			}
		}
		
		public __AggregateEvent(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<__AggregateEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<__AggregateEvent> rtn = new List<__AggregateEvent>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\StandardCimv2\\embedded");
			scope.Connect();
			
			var queryString = "select * from __AggregateEvent";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += $" where " + filter;
			}
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get()) {
				rtn.Add(new __AggregateEvent(obj));
			}

			return rtn;
		}
	
	}
	/// <summary>
	/// Pairs a timer identifier with a 64-bit time value, both nullable or null-returning when
	/// unset.
	/// </summary>
	public class __TimerNextFiring {
        public ManagementObject ManagementObject { get; set; }

		public System.Nullable<long> NextEvent64BitTime {
			get {
				// Only a value boxed as long survives the as cast; one boxed as ulong or as a
				// string reads as null.
				return (ManagementObject["NextEvent64BitTime"] as System.Nullable<long>);
			}
			set {
				ManagementObject["NextEvent64BitTime"] = value;
			}
		}
		
		public string TimerId {
			get {
				return (ManagementObject["TimerId"] as string);
			}
			set {
				ManagementObject["TimerId"] = value;
			}
		}
		
		public __TimerNextFiring(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<__TimerNextFiring> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<__TimerNextFiring> rtn = new List<__TimerNextFiring>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\StandardCimv2\\embedded");
			scope.Connect();
			
			var queryString = "select * from __TimerNextFiring";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += $" where " + filter;
			}
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get()) {
				rtn.Add(new __TimerNextFiring(obj));
			}

			return rtn;
		}
	
	}
	/// <summary>
	/// All of its typed properties are strings except CreatorSID, which uses the same byte-array
	/// conversion as the binding wrapper.
	/// </summary>
	public class __EventFilter {
        public ManagementObject ManagementObject { get; set; }

		public System.Nullable<byte>[] CreatorSID {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["CreatorSID"]);
			}
			set {
				ManagementObject["CreatorSID"] = value;
			}
		}
		
		public string EventAccess {
			get {
				return (ManagementObject["EventAccess"] as string);
			}
			set {
				ManagementObject["EventAccess"] = value;
			}
		}
		
		public string EventNamespace {
			get {
				return (ManagementObject["EventNamespace"] as string);
			}
			set {
				ManagementObject["EventNamespace"] = value;
			}
		}
		
		public string Name {
			get {
				return (ManagementObject["Name"] as string);
			}
			set {
				ManagementObject["Name"] = value;
			}
		}
		
		public string Query {
			get {
				// Query and QueryLanguage are separate properties, and setting one leaves the
				// other unchanged on the local object.
				return (ManagementObject["Query"] as string);
			}
			set {
				ManagementObject["Query"] = value;
			}
		}
		
		public string QueryLanguage {
			get {
				return (ManagementObject["QueryLanguage"] as string);
			}
			set {
				ManagementObject["QueryLanguage"] = value;
			}
		}
		
		public __EventFilter(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<__EventFilter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<__EventFilter> rtn = new List<__EventFilter>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\StandardCimv2\\embedded");
			scope.Connect();
			
			// The filter argument is unrelated to the Query property of the returned objects; it
			// only restricts which __EventFilter objects are listed, e.g. "Name = 'X'".
			var queryString = "select * from __EventFilter";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += $" where " + filter;
			}
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get()) {
				rtn.Add(new __EventFilter(obj));
			}

			return rtn;
		}
	
	}
	/// <summary>
	/// Carries only the two properties common to the event wrappers below: a converted byte array
	/// and a creation time.
	/// </summary>
	public class __Event {
        public ManagementObject ManagementObject { get; set; }

		public System.Nullable<byte>[] SECURITY_DESCRIPTOR {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set {
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED {
			get {
				// Read as ulong; an unset value or one boxed as any other type yields null.
				return (ManagementObject["TIME_CREATED"] as System.Nullable<ulong>);
			}
			set {
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __Event(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<__Event> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<__Event> rtn = new List<__Event>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\StandardCimv2\\embedded");
			scope.Connect();
			
			var queryString = "select * from __Event";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += $" where " + filter;
			}
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get()) {
				rtn.Add(new __Event(obj));
			}

			return rtn;
		}
	
	}
	/// <summary>
	/// Adds TargetNamespace to the shared event properties, returned uncast like the other embedded
	/// values here.
	/// </summary>
	public class __NamespaceOperationEvent {
        public ManagementObject ManagementObject { get; set; }

		public System.Nullable<byte>[] SECURITY_DESCRIPTOR {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set {
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public object TargetNamespace {
			get {
				// The caller must cast this value before reading its properties; nothing here
				// checks its type.
				return (ManagementObject["TargetNamespace"]); 
			}
			set {
				ManagementObject["TargetNamespace"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED {
			get {
				return (ManagementObject["TIME_CREATED"] as System.Nullable<ulong>);
			}
			set {
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __NamespaceOperationEvent(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<__NamespaceOperationEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<__NamespaceOperationEvent> rtn = new List<__NamespaceOperationEvent>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\StandardCimv2\\embedded");
			scope.Connect();
			
			var queryString = "select * from __NamespaceOperationEvent";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += $" where " + filter;
			}
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get()) {
				rtn.Add(new __NamespaceOperationEvent(obj));
			}

			return rtn;
		}
	
	}
	/// <summary>
	/// Holds both the old and new state of a namespace as uncast values.
	/// </summary>
	public class __NamespaceModificationEvent {
        public ManagementObject ManagementObject { get; set; }

		public object PreviousNamespace {
			get {
				// PreviousNamespace and TargetNamespace are both returned uncast, so comparing
				// them requires casting each to its actual type first.
				return (ManagementObject["PreviousNamespace"]); 
			}
			set {
				ManagementObject["PreviousNamespace"] = value;
			}
		}
		
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set {
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public object TargetNamespace {
			get {
				return (ManagementObject["TargetNamespace"]); 
			}
			set {
				ManagementObject["TargetNamespace"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED {
			get {
				return (ManagementObject["TIME_CREATED"] as System.Nullable<ulong>);
			}
			set {
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __NamespaceModificationEvent(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<__NamespaceModificationEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<__NamespaceModificationEvent> rtn = new List<__NamespaceModificationEvent>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\StandardCimv2\\embedded");
			scope.Connect();
			
			var queryString = "select * from __NamespaceModificationEvent";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += $" where " + filter;
			}
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get()) {
				rtn.Add(new __NamespaceModificationEvent(obj));
			}

			return rtn;
		}
	
	}
	/// <summary>
	/// Same properties as the namespace operation wrapper, read and written the same way.
	/// </summary>
	public class __NamespaceDeletionEvent {
        public ManagementObject ManagementObject { get; set; }

		public System.Nullable<byte>[] SECURITY_DESCRIPTOR {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set {
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public object TargetNamespace {
			get {
				return (ManagementObject["TargetNamespace"]); 
			}
			set {
				ManagementObject["TargetNamespace"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED {
			get {
				return (ManagementObject["TIME_CREATED"] as System.Nullable<ulong>);
			}
			set {
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __NamespaceDeletionEvent(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<__NamespaceDeletionEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<__NamespaceDeletionEvent> rtn = new List<__NamespaceDeletionEvent>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\StandardCimv2\\embedded");
			scope.Connect();
			
			var queryString = "select * from __NamespaceDeletionEvent";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += $" where " + filter;
			}
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get()) {
				rtn.Add(new __NamespaceDeletionEvent(obj));
			}

			return rtn;
		}
	
	}
	/// <summary>
	/// Same properties as the deletion wrapper; only the queried class differs.
	/// </summary>
	public class __NamespaceCreationEvent {
        public ManagementObject ManagementObject { get; set; }

		public System.Nullable<byte>[] SECURITY_DESCRIPTOR {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set {
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public object TargetNamespace {
			get {
				return (ManagementObject["TargetNamespace"]); 
			}
			set {
				ManagementObject["TargetNamespace"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED {
			get {
				return (ManagementObject["TIME_CREATED"] as System.Nullable<ulong>);
			}
			set {
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __NamespaceCreationEvent(ManagementObject obj) {
			ManagementObject = obj;
		}

		/// <summary>
		/// Scope, filter and timeout handling match the other wrappers, so the same 20-minute
		/// default applies here.
		/// </summary>
		public static IList<__NamespaceCreationEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<__NamespaceCreationEvent> rtn = new List<__NamespaceCreationEvent>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\StandardCimv2\\embedded");
			scope.Connect();
			
			var queryString = "select * from __NamespaceCreationEvent";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += $" where " + filter;
			}
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get()) {
				rtn.Add(new __NamespaceCreationEvent(obj));
			}

			return rtn;
		}
	
	}
	/// <summary>
	/// Like the namespace operation wrapper, but with TargetClass as the embedded value.
	/// </summary>
	public class __ClassOperationEvent {
        public ManagementObject ManagementObject { get; set; }

		public System.Nullable<byte>[] SECURITY_DESCRIPTOR {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set {
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public object TargetClass {
			get {
				// Returned without a cast; the caller must cast it to the actual type before
				// reading the class it describes.
				return (ManagementObject["TargetClass"]); 
			}
			set {
				ManagementObject["TargetClass"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED {
			get {
				return (ManagementObject["TIME_CREATED"] as System.Nullable<ulong>);
			}
			set {
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __ClassOperationEvent(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<__ClassOperationEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<__ClassOperationEvent> rtn = new List<__ClassOperationEvent>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\StandardCimv2\\embedded");
			scope.Connect();
			
			var queryString = "select * from __ClassOperationEvent";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += $" where " + filter;
			}
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get()) {
				rtn.Add(new __ClassOperationEvent(obj));
			}

			return rtn;
		}
	
	}
	/// <summary>
	/// Same properties as the class operation wrapper, read and written the same way.
	/// </summary>
	public class __ClassDeletionEvent {
        public ManagementObject ManagementObject { get; set; }

		public System.Nullable<byte>[] SECURITY_DESCRIPTOR {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set {
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public object TargetClass {
			get {
				return (ManagementObject["TargetClass"]); 
			}
			set {
				ManagementObject["TargetClass"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED {
			get {
				return (ManagementObject["TIME_CREATED"] as System.Nullable<ulong>);
			}
			set {
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __ClassDeletionEvent(ManagementObject obj) {
			ManagementObject = obj;
		}

		/// <summary>
		/// The list is built in full before it is returned, so an exception while enumerating
		/// discards every object read so far.
		/// </summary>
		public static IList<__ClassDeletionEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<__ClassDeletionEvent> rtn = new List<__ClassDeletionEvent>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\StandardCimv2\\embedded");
			scope.Connect();
			
			var queryString = "select * from __ClassDeletionEvent";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += $" where " + filter;
			}
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get()) {
				rtn.Add(new __ClassDeletionEvent(obj));
			}

			return rtn;
		}
	
	}
}
