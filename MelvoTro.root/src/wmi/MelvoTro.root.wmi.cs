/*
 * Wraps instances of WMI classes from the Root\WMI namespace in C# objects, so callers can list
 * them and read their properties by name. Every class here holds one
 * System.Management.ManagementObject and keeps no other state. Its typed properties read and write
 * that object's values by property name through the indexer. Each class's static GetInstances
 * connects to Root\WMI on the given computer, runs a WQL select on that one class with an optional
 * where clause, and wraps each returned object in a new instance. The classes never call one
 * another and share nothing; each GetInstances call builds its own scope and searcher.
 */
namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Typed view of one KerbAcceptSecurityContext_End instance. Its string properties and its
	/// single uint? property all go straight to the wrapped object, so reading one always shows the
	/// wrapped object's current value, including any change made through a setter.
	/// </summary>
	public class KerbAcceptSecurityContext_End
	{
		/// <summary>
		/// The only state of the class. The public setter lets a caller swap in another instance,
		/// and every property then reads the new one. If this is null, any property access throws
		/// NullReferenceException.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public string CredSource
		{
			get {
				// The as string cast turns a null value, or a value that is not a string, into
				// null rather than throwing.
				return ManagementObject["CredSource"] as string;
			}
			set {
				// This changes only the in-memory ManagementObject. No class here calls Put, so
				// the change stays local unless the caller writes the object back.
				ManagementObject["CredSource"] = value;
			}
		}

		public string DomainName
		{
			get {
				return ManagementObject["DomainName"] as string;
			}
			set {
				ManagementObject["DomainName"] = value;
			}
		}

		/// <summary>
		/// as uint? gives a value only when the boxed value is exactly a uint. A null, or a number
		/// boxed as another type such as int, comes back as null rather than being converted.
		/// </summary>
		public uint? Status
		{
			get {
				return ManagementObject["Status"] as uint?;
			}
			set {
				// Assigning null to this nullable property passes null through to the indexer,
				// which clears the value on the wrapped object.
				ManagementObject["Status"] = value;
			}
		}

		public string Target
		{
			get {
				return ManagementObject["Target"] as string;
			}
			set {
				ManagementObject["Target"] = value;
			}
		}

		public string UserName
		{
			get {
				return ManagementObject["UserName"] as string;
			}
			set {
				ManagementObject["UserName"] = value;
			}
		}

		/// <summary>
		/// Stores the given object as is, with no null check and no test that it really is a
		/// KerbAcceptSecurityContext_End instance. Such mistakes only surface when a property is
		/// read.
		/// </summary>
		public KerbAcceptSecurityContext_End(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Returns all instances of the class on computerName, optionally narrowed by a WQL
		/// condition. The steps are: build and connect the scope, build the query text, set the
		/// search timeout, then run the query and wrap each result. The default "." targets the
		/// local machine.
		/// </summary>
		public static System.Collections.Generic.IList<KerbAcceptSecurityContext_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<KerbAcceptSecurityContext_End> collection = new System.Collections.Generic.List<KerbAcceptSecurityContext_End>();
			
			// With the default computerName "." this builds the path \\.\Root\WMI. A name such as
			// server1 gives \\server1\Root\WMI.
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			// Connects before the searcher is built, so an unreachable machine or a denied
			// namespace raises its exception here, before any query runs.
			scope.Connect();
			
			string path = @"select * from KerbAcceptSecurityContext_End";
			// A null or empty filter leaves the plain select, so every instance of the class is
			// returned.
			if(!string.IsNullOrEmpty(filter))
			{
				// The filter is appended verbatim as the WQL condition. For example, "Status = 0"
				// yields select * from KerbAcceptSecurityContext_End where Status = 0.
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			// TimeSpan(hours, minutes, seconds) reads connectTimeout as minutes, so the default 20
			// gives a 20-minute limit on the search, not 20 seconds. It is applied to the
			// searcher's options, not to scope.Connect.
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			// searcher.Get runs the query here. The loop copies every result into the list before
			// returning, so the caller gets a fully built list rather than a live enumeration.
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				collection.Add(new KerbAcceptSecurityContext_End(obj));
			}
			
			// With no matches this is an empty list, never null.
			return collection;
		}
	}
	
	/// <summary>
	/// Has no typed properties. Callers read this event's values through ManagementObject["name"]
	/// directly.
	/// </summary>
	public class KerbAcceptSecurityContext_Start
	{
		public System.Management.ManagementObject ManagementObject { get; set; }

		public KerbAcceptSecurityContext_Start(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Works exactly like KerbAcceptSecurityContext_End.GetInstances; only the class named in
		/// the query and the wrapper type differ.
		/// </summary>
		public static System.Collections.Generic.IList<KerbAcceptSecurityContext_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<KerbAcceptSecurityContext_Start> collection = new System.Collections.Generic.List<KerbAcceptSecurityContext_Start>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			scope.Connect();
			
			string path = @"select * from KerbAcceptSecurityContext_Start";
			if(!string.IsNullOrEmpty(filter))
			{
				// A filter naming a property this class lacks is passed through unchanged, so WMI
				// reports the error when the query runs, not when the string is built here.
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				collection.Add(new KerbAcceptSecurityContext_Start(obj));
			}
			
			return collection;
		}
	}
	
	/// <summary>
	/// Wraps a CtlGuidWPDCI instance and exposes only its Flags value as a typed property.
	/// </summary>
	public class CtlGuidWPDCI
	{
		public System.Management.ManagementObject ManagementObject { get; set; }

		public uint? Flags
		{
			get {
				// A missing value and a value boxed as something other than uint both read as
				// null, so callers cannot tell the two cases apart through this property.
				return ManagementObject["Flags"] as uint?;
			}
			set {
				ManagementObject["Flags"] = value;
			}
		}

		public CtlGuidWPDCI(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Same flow as the other GetInstances methods. For example, a filter of "Flags = 1"
		/// produces select * from CtlGuidWPDCI where Flags = 1.
		/// </summary>
		public static System.Collections.Generic.IList<CtlGuidWPDCI> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<CtlGuidWPDCI> collection = new System.Collections.Generic.List<CtlGuidWPDCI>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			scope.Connect();
			
			string path = @"select * from CtlGuidWPDCI";
			if(!string.IsNullOrEmpty(filter))
			{
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			// The timeout must be set before searcher.Get below, because the search uses the
			// options in force when it starts.
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				collection.Add(new CtlGuidWPDCI(obj));
			}
			
			return collection;
		}
	}
	
	/// <summary>
	/// Wraps a FaxCtlGuid instance with two uint? properties, Flags and Level. Both follow the same
	/// null-on-mismatch cast rule.
	/// </summary>
	public class FaxCtlGuid
	{
		public System.Management.ManagementObject ManagementObject { get; set; }

		public uint? Flags
		{
			get {
				return ManagementObject["Flags"] as uint?;
			}
			set {
				ManagementObject["Flags"] = value;
			}
		}

		public uint? Level
		{
			get {
				return ManagementObject["Level"] as uint?;
			}
			set {
				// Writes through to the wrapped object only; reading Level afterwards returns the
				// value just set, as long as it was stored as a uint.
				ManagementObject["Level"] = value;
			}
		}

		public FaxCtlGuid(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Each call opens a fresh connection to the target machine. Listing FaxCtlGuid and another
		/// class back to back therefore connects twice.
		/// </summary>
		public static System.Collections.Generic.IList<FaxCtlGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<FaxCtlGuid> collection = new System.Collections.Generic.List<FaxCtlGuid>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			scope.Connect();
			
			string path = @"select * from FaxCtlGuid";
			if(!string.IsNullOrEmpty(filter))
			{
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				// One wrapper per returned object, in the order the searcher yields them.
				collection.Add(new FaxCtlGuid(obj));
			}
			
			return collection;
		}
	}
	
	/// <summary>
	/// Same shape as FaxCtlGuid: a Flags and a Level property, both uint?, over the wrapped
	/// MsftDiscFormat2MsfAddress instance.
	/// </summary>
	public class MsftDiscFormat2MsfAddress
	{
		public System.Management.ManagementObject ManagementObject { get; set; }

		public uint? Flags
		{
			get {
				return ManagementObject["Flags"] as uint?;
			}
			set {
				ManagementObject["Flags"] = value;
			}
		}

		public uint? Level
		{
			get {
				return ManagementObject["Level"] as uint?;
			}
			set {
				ManagementObject["Level"] = value;
			}
		}

		public MsftDiscFormat2MsfAddress(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Queries MsftDiscFormat2MsfAddress. No scope or result is cached between calls, so
		/// repeated calls see the current set of instances.
		/// </summary>
		public static System.Collections.Generic.IList<MsftDiscFormat2MsfAddress> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MsftDiscFormat2MsfAddress> collection = new System.Collections.Generic.List<MsftDiscFormat2MsfAddress>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			// Connect uses the scope's default connection options, so it runs under the current
			// user's credentials.
			scope.Connect();
			
			string path = @"select * from MsftDiscFormat2MsfAddress";
			if(!string.IsNullOrEmpty(filter))
			{
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				collection.Add(new MsftDiscFormat2MsfAddress(obj));
			}
			
			return collection;
		}
	}
	
	/// <summary>
	/// Exposes only Flags over a CtlGuidPortableDeviceClassExtension instance. Other values must be
	/// read from ManagementObject directly.
	/// </summary>
	public class CtlGuidPortableDeviceClassExtension
	{
		public System.Management.ManagementObject ManagementObject { get; set; }

		public uint? Flags
		{
			get {
				return ManagementObject["Flags"] as uint?;
			}
			set {
				ManagementObject["Flags"] = value;
			}
		}

		public CtlGuidPortableDeviceClassExtension(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static System.Collections.Generic.IList<CtlGuidPortableDeviceClassExtension> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<CtlGuidPortableDeviceClassExtension> collection = new System.Collections.Generic.List<CtlGuidPortableDeviceClassExtension>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			// If Connect throws, the method throws before building any list, so callers get either
			// the full result or an exception, never a partial list.
			scope.Connect();
			
			string path = @"select * from CtlGuidPortableDeviceClassExtension";
			if(!string.IsNullOrEmpty(filter))
			{
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				collection.Add(new CtlGuidPortableDeviceClassExtension(obj));
			}
			
			return collection;
		}
	}
	
	/// <summary>
	/// UmPass exposes Flags and Level as uint?, reading them by name from the wrapped object.
	/// </summary>
	public class UmPass
	{
		public System.Management.ManagementObject ManagementObject { get; set; }

		public uint? Flags
		{
			get {
				return ManagementObject["Flags"] as uint?;
			}
			set {
				ManagementObject["Flags"] = value;
			}
		}

		public uint? Level
		{
			get {
				return ManagementObject["Level"] as uint?;
			}
			set {
				ManagementObject["Level"] = value;
			}
		}

		public UmPass(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Queries UmPass with the same select, filter and timeout steps as the other classes. With
		/// filter "Level = 4" the query is select * from UmPass where Level = 4.
		/// </summary>
		public static System.Collections.Generic.IList<UmPass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<UmPass> collection = new System.Collections.Generic.List<UmPass>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			scope.Connect();
			
			string path = @"select * from UmPass";
			if(!string.IsNullOrEmpty(filter))
			{
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				collection.Add(new UmPass(obj));
			}
			
			return collection;
		}
	}
	
	/// <summary>
	/// Like KerbAcceptSecurityContext_Start, this wrapper has no typed properties and only carries
	/// the ManagementObject.
	/// </summary>
	public class HeapTraceProvider
	{
		public System.Management.ManagementObject ManagementObject { get; set; }

		public HeapTraceProvider(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static System.Collections.Generic.IList<HeapTraceProvider> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<HeapTraceProvider> collection = new System.Collections.Generic.List<HeapTraceProvider>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			scope.Connect();
			
			string path = @"select * from HeapTraceProvider";
			if(!string.IsNullOrEmpty(filter))
			{
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			// With connectTimeout 0 the span is zero minutes; the value is passed to the searcher
			// unchanged.
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				collection.Add(new HeapTraceProvider(obj));
			}
			
			return collection;
		}
	}
	
	/// <summary>
	/// Carries a HeapTrace_V2 instance with no typed properties.
	/// </summary>
	public class HeapTrace_V2
	{
		public System.Management.ManagementObject ManagementObject { get; set; }

		public HeapTrace_V2(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static System.Collections.Generic.IList<HeapTrace_V2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<HeapTrace_V2> collection = new System.Collections.Generic.List<HeapTrace_V2>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			scope.Connect();
			
			// The class name is fixed in the query text. Only the optional where clause varies
			// between calls.
			string path = @"select * from HeapTrace_V2";
			if(!string.IsNullOrEmpty(filter))
			{
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				collection.Add(new HeapTrace_V2(obj));
			}
			
			return collection;
		}
	}
	
	/// <summary>
	/// Wraps a HeapAlloc instance. Address, handle and source id are read as uint?, but AllocSize
	/// is returned untyped.
	/// </summary>
	public class HeapAlloc
	{
		public System.Management.ManagementObject ManagementObject { get; set; }

		public uint? AllocAddress
		{
			get {
				return ManagementObject["AllocAddress"] as uint?;
			}
			set {
				ManagementObject["AllocAddress"] = value;
			}
		}

		/// <summary>
		/// Returned as the raw object from the indexer, with no cast. The caller gets whatever
		/// boxed numeric type WMI supplies, or null, and must convert it.
		/// </summary>
		public object AllocSize
		{
			get {
				return ManagementObject["AllocSize"];
			}
			set {
				// Accepts any object and hands it to the indexer without checking its type.
				ManagementObject["AllocSize"] = value;
			}
		}

		public uint? HeapHandle
		{
			get {
				return ManagementObject["HeapHandle"] as uint?;
			}
			set {
				ManagementObject["HeapHandle"] = value;
			}
		}

		public uint? SourceId
		{
			get {
				return ManagementObject["SourceId"] as uint?;
			}
			set {
				ManagementObject["SourceId"] = value;
			}
		}

		public HeapAlloc(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Lists HeapAlloc instances. The returned objects are separate wrappers, each holding its
		/// own ManagementObject.
		/// </summary>
		public static System.Collections.Generic.IList<HeapAlloc> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<HeapAlloc> collection = new System.Collections.Generic.List<HeapAlloc>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			scope.Connect();
			
			string path = @"select * from HeapAlloc";
			if(!string.IsNullOrEmpty(filter))
			{
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				collection.Add(new HeapAlloc(obj));
			}
			
			return collection;
		}
	}
	
	/// <summary>
	/// Wraps a HeapAffinityManagerEnable instance with BucketIndex and HeapHandle as uint?
	/// properties.
	/// </summary>
	public class HeapAffinityManagerEnable
	{
		public System.Management.ManagementObject ManagementObject { get; set; }

		public uint? BucketIndex
		{
			get {
				return ManagementObject["BucketIndex"] as uint?;
			}
			set {
				ManagementObject["BucketIndex"] = value;
			}
		}

		public uint? HeapHandle
		{
			get {
				return ManagementObject["HeapHandle"] as uint?;
			}
			set {
				ManagementObject["HeapHandle"] = value;
			}
		}

		public HeapAffinityManagerEnable(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static System.Collections.Generic.IList<HeapAffinityManagerEnable> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<HeapAffinityManagerEnable> collection = new System.Collections.Generic.List<HeapAffinityManagerEnable>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			scope.Connect();
			
			string path = @"select * from HeapAffinityManagerEnable";
			if(!string.IsNullOrEmpty(filter))
			{
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				// A new wrapper is made for every result, so two calls return distinct objects
				// even for the same instance.
				collection.Add(new HeapAffinityManagerEnable(obj));
			}
			
			return collection;
		}
	}
	
	/// <summary>
	/// Wraps a HeapCommitDecommit instance. Block, Caller and HeapHandle are uint?, while Size is
	/// left as a raw object.
	/// </summary>
	public class HeapCommitDecommit
	{
		public System.Management.ManagementObject ManagementObject { get; set; }

		public uint? Block
		{
			get {
				return ManagementObject["Block"] as uint?;
			}
			set {
				ManagementObject["Block"] = value;
			}
		}

		public uint? Caller
		{
			get {
				return ManagementObject["Caller"] as uint?;
			}
			set {
				ManagementObject["Caller"] = value;
			}
		}

		public uint? HeapHandle
		{
			get {
				return ManagementObject["HeapHandle"] as uint?;
			}
			set {
				ManagementObject["HeapHandle"] = value;
			}
		}

		/// <summary>
		/// Like AllocSize in HeapAlloc, no cast is applied here, so the value keeps whatever type
		/// the wrapped object holds.
		/// </summary>
		public object Size
		{
			get {
				return ManagementObject["Size"];
			}
			set {
				ManagementObject["Size"] = value;
			}
		}

		public HeapCommitDecommit(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Same query flow. A filter such as "HeapHandle = 0" is inserted after where exactly as
		/// given.
		/// </summary>
		public static System.Collections.Generic.IList<HeapCommitDecommit> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<HeapCommitDecommit> collection = new System.Collections.Generic.List<HeapCommitDecommit>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			scope.Connect();
			
			string path = @"select * from HeapCommitDecommit";
			if(!string.IsNullOrEmpty(filter))
			{
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				collection.Add(new HeapCommitDecommit(obj));
			}
			
			return collection;
		}
	}
	
	/// <summary>
	/// Wraps a HeapAffinitySlotChanged instance with Heap, SlotIndex and SubSegment as uint?.
	/// </summary>
	public class HeapAffinitySlotChanged
	{
		public System.Management.ManagementObject ManagementObject { get; set; }

		public uint? Heap
		{
			get {
				return ManagementObject["Heap"] as uint?;
			}
			set {
				ManagementObject["Heap"] = value;
			}
		}

		public uint? SlotIndex
		{
			get {
				return ManagementObject["SlotIndex"] as uint?;
			}
			set {
				ManagementObject["SlotIndex"] = value;
			}
		}

		public uint? SubSegment
		{
			get {
				return ManagementObject["SubSegment"] as uint?;
			}
			set {
				ManagementObject["SubSegment"] = value;
			}
		}

		public HeapAffinitySlotChanged(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Connects, queries HeapAffinitySlotChanged and wraps each result. A missing class or a
		/// bad filter shows up as an exception from the search rather than as an empty list.
		/// </summary>
		public static System.Collections.Generic.IList<HeapAffinitySlotChanged> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<HeapAffinitySlotChanged> collection = new System.Collections.Generic.List<HeapAffinitySlotChanged>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			scope.Connect();
			
			string path = @"select * from HeapAffinitySlotChanged";
			if(!string.IsNullOrEmpty(filter))
			{
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				collection.Add(new HeapAffinitySlotChanged(obj));
			}
			
			return collection;
		}
	}
	
	/// <summary>
	/// Wraps a HeapSubsegmentReuseThresholdActivated instance with BucketIndex, Heap and SubSegment
	/// as uint? properties.
	/// </summary>
	public class HeapSubsegmentReuseThresholdActivated
	{
		public System.Management.ManagementObject ManagementObject { get; set; }

		public uint? BucketIndex
		{
			get {
				return ManagementObject["BucketIndex"] as uint?;
			}
			set {
				ManagementObject["BucketIndex"] = value;
			}
		}

		public uint? Heap
		{
			get {
				return ManagementObject["Heap"] as uint?;
			}
			set {
				ManagementObject["Heap"] = value;
			}
		}

		public uint? SubSegment
		{
			get {
				return ManagementObject["SubSegment"] as uint?;
			}
			set {
				ManagementObject["SubSegment"] = value;
			}
		}

		public HeapSubsegmentReuseThresholdActivated(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static System.Collections.Generic.IList<HeapSubsegmentReuseThresholdActivated> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<HeapSubsegmentReuseThresholdActivated> collection = new System.Collections.Generic.List<HeapSubsegmentReuseThresholdActivated>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			scope.Connect();
			
			string path = @"select * from HeapSubsegmentReuseThresholdActivated";
			if(!string.IsNullOrEmpty(filter))
			{
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			// The same minutes-based span as everywhere else: a connectTimeout of 5 yields
			// TimeSpan(0, 5, 0), five minutes.
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				collection.Add(new HeapSubsegmentReuseThresholdActivated(obj));
			}
			
			return collection;
		}
	}
	
	/// <summary>
	/// Wraps a HeapFree instance with FreeAddress, HeapHandle and SourceId as uint?, the same as
	/// HeapAlloc minus the size.
	/// </summary>
	public class HeapFree
	{
		public System.Management.ManagementObject ManagementObject { get; set; }

		public uint? FreeAddress
		{
			get {
				return ManagementObject["FreeAddress"] as uint?;
			}
			set {
				ManagementObject["FreeAddress"] = value;
			}
		}

		public uint? HeapHandle
		{
			get {
				return ManagementObject["HeapHandle"] as uint?;
			}
			set {
				ManagementObject["HeapHandle"] = value;
			}
		}

		public uint? SourceId
		{
			get {
				return ManagementObject["SourceId"] as uint?;
			}
			set {
				ManagementObject["SourceId"] = value;
			}
		}

		public HeapFree(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Lists HeapFree instances from Root\WMI on computerName, or on the local machine with the
		/// default ".".
		/// </summary>
		public static System.Collections.Generic.IList<HeapFree> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<HeapFree> collection = new System.Collections.Generic.List<HeapFree>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			scope.Connect();
			
			string path = @"select * from HeapFree";
			if(!string.IsNullOrEmpty(filter))
			{
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				collection.Add(new HeapFree(obj));
			}
			
			return collection;
		}
	}
	
	/// <summary>
	/// Wraps a Heap_SubsegmentGroup instance. HeapHandle and SubSegment are uint?; BlockSize and
	/// SubSegmentSize are passed through untyped.
	/// </summary>
	public class Heap_SubsegmentGroup
	{
		public System.Management.ManagementObject ManagementObject { get; set; }

		public object BlockSize
		{
			get {
				// Uncast, so a caller comparing sizes must first convert this object to a numeric
				// type.
				return ManagementObject["BlockSize"];
			}
			set {
				ManagementObject["BlockSize"] = value;
			}
		}

		public uint? HeapHandle
		{
			get {
				return ManagementObject["HeapHandle"] as uint?;
			}
			set {
				ManagementObject["HeapHandle"] = value;
			}
		}

		public uint? SubSegment
		{
			get {
				return ManagementObject["SubSegment"] as uint?;
			}
			set {
				ManagementObject["SubSegment"] = value;
			}
		}

		public object SubSegmentSize
		{
			get {
				return ManagementObject["SubSegmentSize"];
			}
			set {
				ManagementObject["SubSegmentSize"] = value;
			}
		}

		public Heap_SubsegmentGroup(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Same select, where and timeout steps, applied to Heap_SubsegmentGroup.
		/// </summary>
		public static System.Collections.Generic.IList<Heap_SubsegmentGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<Heap_SubsegmentGroup> collection = new System.Collections.Generic.List<Heap_SubsegmentGroup>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			scope.Connect();
			
			string path = @"select * from Heap_SubsegmentGroup";
			if(!string.IsNullOrEmpty(filter))
			{
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				collection.Add(new Heap_SubsegmentGroup(obj));
			}
			
			return collection;
		}
	}
	
	/// <summary>
	/// Wraps a HeapRealloc instance holding old and new address and size pairs. The addresses are
	/// uint? and the sizes are raw objects.
	/// </summary>
	public class HeapRealloc
	{
		public System.Management.ManagementObject ManagementObject { get; set; }

		public uint? HeapHandle
		{
			get {
				return ManagementObject["HeapHandle"] as uint?;
			}
			set {
				ManagementObject["HeapHandle"] = value;
			}
		}

		public uint? NewAllocAddress
		{
			get {
				return ManagementObject["NewAllocAddress"] as uint?;
			}
			set {
				ManagementObject["NewAllocAddress"] = value;
			}
		}

		public object NewAllocSize
		{
			get {
				return ManagementObject["NewAllocSize"];
			}
			set {
				ManagementObject["NewAllocSize"] = value;
			}
		}

		public uint? OldAllocAddress
		{
			get {
				// Reads the address before the reallocation. NewAllocAddress holds the one after,
				// and each is read independently from the wrapped object.
				return ManagementObject["OldAllocAddress"] as uint?;
			}
			set {
				ManagementObject["OldAllocAddress"] = value;
			}
		}

		public object OldAllocSize
		{
			get {
				return ManagementObject["OldAllocSize"];
			}
			set {
				ManagementObject["OldAllocSize"] = value;
			}
		}

		public uint? SourceId
		{
			get {
				return ManagementObject["SourceId"] as uint?;
			}
			set {
				ManagementObject["SourceId"] = value;
			}
		}

		public HeapRealloc(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Lists HeapRealloc instances, each wrapped so the old and new fields can be read side by
		/// side.
		/// </summary>
		public static System.Collections.Generic.IList<HeapRealloc> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<HeapRealloc> collection = new System.Collections.Generic.List<HeapRealloc>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			scope.Connect();
			
			string path = @"select * from HeapRealloc";
			if(!string.IsNullOrEmpty(filter))
			{
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				collection.Add(new HeapRealloc(obj));
			}
			
			return collection;
		}
	}
	
	/// <summary>
	/// Wraps a HeapSubSegmentActivated instance with HeapHandle and SubSegment as uint?.
	/// </summary>
	public class HeapSubSegmentActivated
	{
		public System.Management.ManagementObject ManagementObject { get; set; }

		public uint? HeapHandle
		{
			get {
				return ManagementObject["HeapHandle"] as uint?;
			}
			set {
				ManagementObject["HeapHandle"] = value;
			}
		}

		public uint? SubSegment
		{
			get {
				return ManagementObject["SubSegment"] as uint?;
			}
			set {
				ManagementObject["SubSegment"] = value;
			}
		}

		public HeapSubSegmentActivated(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Same flow as the other GetInstances methods, with HeapSubSegmentActivated as the queried
		/// class.
		/// </summary>
		public static System.Collections.Generic.IList<HeapSubSegmentActivated> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<HeapSubSegmentActivated> collection = new System.Collections.Generic.List<HeapSubSegmentActivated>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			scope.Connect();
			
			string path = @"select * from HeapSubSegmentActivated";
			if(!string.IsNullOrEmpty(filter))
			{
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				collection.Add(new HeapSubSegmentActivated(obj));
			}
			
			return collection;
		}
	}
	
	/// <summary>
	/// Wraps a Heap_TypeGroup1 instance and exposes only HeapHandle.
	/// </summary>
	public class Heap_TypeGroup1
	{
		public System.Management.ManagementObject ManagementObject { get; set; }

		public uint? HeapHandle
		{
			get {
				return ManagementObject["HeapHandle"] as uint?;
			}
			set {
				ManagementObject["HeapHandle"] = value;
			}
		}

		public Heap_TypeGroup1(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Connects, runs select * from Heap_TypeGroup1 plus any where clause, and wraps each
		/// result.
		/// </summary>
		public static System.Collections.Generic.IList<Heap_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<Heap_TypeGroup1> collection = new System.Collections.Generic.List<Heap_TypeGroup1>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope((@"\\" + computerName + @"\Root\WMI"));
			scope.Connect();
			
			string path = @"select * from Heap_TypeGroup1";
			if(!string.IsNullOrEmpty(filter))
			{
				path += (" where " + filter);
			}
			
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(path);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
			{
				collection.Add(new Heap_TypeGroup1(obj));
			}
			
			// An empty list here means the query ran and matched nothing. Connection and query
			// failures surface as exceptions instead.
			return collection;
		}
	}
}
