/*
 * Typed wrappers for WMI system event classes in the Root\cimv2\Security\MicrosoftVolumeEncryption
 * namespace. Each class holds one ManagementObject and exposes its properties by reading and
 * writing that object's indexer under the exact WMI property name, so a wrapper keeps no state of
 * its own. A static GetInstances on every class connects a ManagementScope to the namespace on the
 * named computer, runs "select * from" its own class name with an optional where clause, and wraps
 * each result in a new instance. SECURITY_DESCRIPTOR reads go through
 * CIM_VolatileStorage.ToNullableByteArray, while other reads either cast with "as" or return the
 * raw value.
 */
namespace MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption
{
	using System.Management;

	/// <summary>
	/// Wraps one __ClassOperationEvent result. Every property delegates to ManagementObject, so
	/// replacing that property retargets all of them, and a null object makes each accessor throw
	/// NullReferenceException.
	/// </summary>
	public class __ClassOperationEvent
	{
		/// <summary>
		/// The wrapped WMI object. The constructor sets it and it stays publicly replaceable;
		/// neither place checks for null.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// Reads pass the raw indexer value to CIM_VolatileStorage.ToNullableByteArray and return
		/// its result. Writes store the Nullable&lt;byte&gt; array exactly as given, with no
		/// conversion back.
		/// </summary>
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR
		{
			get
			{
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set
			{
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		/// <summary>
		/// Returned exactly as System.Management stores it, with no conversion, so callers must
		/// cast it to the embedded object type they expect.
		/// </summary>
		public object TargetClass
		{
			get
			{
				return ManagementObject["TargetClass"];
			}
			set
			{
				ManagementObject["TargetClass"] = value;
			}
		}
		
		/// <summary>
		/// The "as" cast unboxes only a value boxed as ulong. A missing value, or one boxed as any
		/// other numeric type, yields null instead of throwing.
		/// </summary>
		public System.Nullable<ulong> TIME_CREATED
		{
			get
			{
				return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
			}
			// Writing through the indexer changes only the in-memory object. Nothing in this file
			// calls Put, so no change is committed back to WMI here.
			set
			{
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		/// <summary>
		/// Stores the reference as given, without copying it. A null argument is accepted here and
		/// only fails on the first property access.
		/// </summary>
		public __ClassOperationEvent(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the WMI instances of this class.
		public static System.Collections.Generic.IList<__ClassOperationEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			// Results build up in this list. When the query matches nothing, the method returns
			// this empty list rather than null.
			var collection = new System.Collections.Generic.List<__ClassOperationEvent>();
			// The path is built by plain concatenation. The default "." gives
			// \\.\Root\cimv2\Security\MicrosoftVolumeEncryption, the local machine, while "host1"
			// gives \\host1\Root\cimv2\Security\MicrosoftVolumeEncryption.
			System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
			// Connecting before the searcher is built means a bad computer name or namespace
			// throws here from System.Management, before any query is sent.
			wmiScope.Connect();
			// Selecting every property lets each wrapper accessor find its value on the returned
			// object.
			string wmiQuery = "select * from __ClassOperationEvent";
			// A null or empty filter leaves the query unrestricted. Any other text is appended
			// verbatim, so it must be a complete WQL condition: for example, "TIME_CREATED > 0"
			// gives "select * from __ClassOperationEvent where TIME_CREATED > 0".
			if (!string.IsNullOrEmpty(filter))
			{
				wmiQuery += " where " + filter;
			}
			// The query string is wrapped unchanged. Any syntax error in the filter therefore
			// surfaces only when Get runs, not at this point.
			System.Management.ObjectQuery wmiObjectQuery = new System.Management.ObjectQuery(wmiQuery);
			// The searcher is disposed when this block ends, which happens only after every result
			// has been wrapped.
			using (System.Management.ManagementObjectSearcher searchProcedure = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectQuery))
			{
				// TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so
				// the default 20 gives a 20-minute limit. The limit applies to this search, not to
				// the Connect call above.
				searchProcedure.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				// Get runs the query. The result collection is disposed when the loop finishes,
				// but the list keeps every wrapper created inside it.
				using (System.Management.ManagementObjectCollection searchResults = searchProcedure.Get())
				{
					// Wrappers are appended in the order the collection enumerates them, and no
					// ordering is imposed.
					foreach (System.Management.ManagementObject managementObject in searchResults)
					{
						collection.Add(new __ClassOperationEvent(managementObject));
					}
				}
			}
			
			// The concrete List is returned as IList. Callers may add or remove entries without
			// affecting anything in WMI.
			return collection;
		}
	}

	/// <summary>
	/// Same shape as __ClassOperationEvent, but its GetInstances queries __ClassDeletionEvent. Only
	/// TargetClass, SECURITY_DESCRIPTOR and TIME_CREATED are exposed.
	/// </summary>
	public class __ClassDeletionEvent
	{
		public ManagementObject ManagementObject { get; set; }
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR
		{
			get
			{
				// The conversion is delegated to a helper on another class, so any change to how
				// byte arrays are read has to be made there.
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set
			{
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public object TargetClass
		{
			get
			{
				// This is the raw property value. A null result means the property is absent or
				// unset on the wrapped object.
				return ManagementObject["TargetClass"];
			}
			set
			{
				ManagementObject["TargetClass"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED
		{
			get
			{
				// Yields null for an unset value, so callers should check HasValue before using
				// the timestamp.
				return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __ClassDeletionEvent(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the WMI instances of this class.
		public static System.Collections.Generic.IList<__ClassDeletionEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var collection = new System.Collections.Generic.List<__ClassDeletionEvent>();
			// Only the host varies. The namespace is fixed, so this class can never query another
			// namespace.
			System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
			wmiScope.Connect();
			// The class name is hard-coded, so the filter can narrow results but cannot change
			// which class is queried.
			string wmiQuery = "select * from __ClassDeletionEvent";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiQuery += " where " + filter;
			}
			System.Management.ObjectQuery wmiObjectQuery = new System.Management.ObjectQuery(wmiQuery);
			using (System.Management.ManagementObjectSearcher searchProcedure = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectQuery))
			{
				// For example, connectTimeout 1 gives TimeSpan(0, 1, 0), one minute, and 90 gives
				// an hour and a half.
				searchProcedure.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection searchResults = searchProcedure.Get())
				{
					foreach (System.Management.ManagementObject managementObject in searchResults)
					{
						collection.Add(new __ClassDeletionEvent(managementObject));
					}
				}
			}
			
			return collection;
		}
	}

	/// <summary>
	/// Adds PreviousClass to the class-event shape and queries __ClassModificationEvent.
	/// PreviousClass and TargetClass are read independently from the same object.
	/// </summary>
	public class __ClassModificationEvent
	{
		public ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// Raw value with no conversion, handled in the same way as TargetClass below.
		/// </summary>
		public object PreviousClass
		{
			get
			{
				return ManagementObject["PreviousClass"];
			}
			// Assigning null through the indexer clears the property on the in-memory object only.
			set
			{
				ManagementObject["PreviousClass"] = value;
			}
		}
		
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR
		{
			get
			{
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set
			{
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public object TargetClass
		{
			get
			{
				return ManagementObject["TargetClass"];
			}
			set
			{
				ManagementObject["TargetClass"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED
		{
			get
			{
				return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __ClassModificationEvent(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the WMI instances of this class.
		public static System.Collections.Generic.IList<__ClassModificationEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var collection = new System.Collections.Generic.List<__ClassModificationEvent>();
			// A computerName containing backslashes or spaces is inserted as-is. The resulting
			// path is whatever the concatenation produces.
			System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
			wmiScope.Connect();
			// Restricts results to __ClassModificationEvent. The filter string can only add a
			// where clause to this query.
			string wmiQuery = "select * from __ClassModificationEvent";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiQuery += " where " + filter;
			}
			System.Management.ObjectQuery wmiObjectQuery = new System.Management.ObjectQuery(wmiQuery);
			using (System.Management.ManagementObjectSearcher searchProcedure = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectQuery))
			{
				// This is the same minutes-based limit as the other classes, because the parameter
				// passes straight into TimeSpan.
				searchProcedure.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection searchResults = searchProcedure.Get())
				{
					foreach (System.Management.ManagementObject managementObject in searchResults)
					{
						collection.Add(new __ClassModificationEvent(managementObject));
					}
				}
			}
			
			return collection;
		}
	}

	/// <summary>
	/// Wraps __ClassCreationEvent with the same three properties as the deletion wrapper, and
	/// queries that class name.
	/// </summary>
	public class __ClassCreationEvent
	{
		public ManagementObject ManagementObject { get; set; }
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR
		{
			get
			{
				// Each read calls the helper again, so repeated reads convert again instead of
				// returning a cached array.
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set
			{
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public object TargetClass
		{
			get
			{
				return ManagementObject["TargetClass"];
			}
			set
			{
				ManagementObject["TargetClass"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED
		{
			get
			{
				// Returns null unless the stored value is boxed as ulong.
				return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __ClassCreationEvent(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the WMI instances of this class.
		public static System.Collections.Generic.IList<__ClassCreationEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var collection = new System.Collections.Generic.List<__ClassCreationEvent>();
			System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
			// Any failure to connect propagates to the caller. The method does not catch it or
			// return a partial list.
			wmiScope.Connect();
			string wmiQuery = "select * from __ClassCreationEvent";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiQuery += " where " + filter;
			}
			System.Management.ObjectQuery wmiObjectQuery = new System.Management.ObjectQuery(wmiQuery);
			using (System.Management.ManagementObjectSearcher searchProcedure = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectQuery))
			{
				searchProcedure.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection searchResults = searchProcedure.Get())
				{
					foreach (System.Management.ManagementObject managementObject in searchResults)
					{
						// Each result gets its own wrapper, so two wrappers never share a
						// ManagementObject unless the collection yields the same reference twice.
						collection.Add(new __ClassCreationEvent(managementObject));
					}
				}
			}
			
			return collection;
		}
	}

	/// <summary>
	/// Starts the instance-event wrappers. They expose TargetInstance in place of TargetClass and
	/// query __InstanceOperationEvent.
	/// </summary>
	public class __InstanceOperationEvent
	{
		public ManagementObject ManagementObject { get; set; }
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR
		{
			get
			{
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set
			{
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		/// <summary>
		/// The embedded instance is returned uncast, and callers cast it as needed.
		/// </summary>
		public object TargetInstance
		{
			get
			{
				return ManagementObject["TargetInstance"];
			}
			set
			{
				ManagementObject["TargetInstance"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED
		{
			get
			{
				return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __InstanceOperationEvent(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the WMI instances of this class.
		public static System.Collections.Generic.IList<__InstanceOperationEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var collection = new System.Collections.Generic.List<__InstanceOperationEvent>();
			// The same fixed namespace as the class-event wrappers, so both kinds of event are
			// queried under one path.
			System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
			wmiScope.Connect();
			string wmiQuery = "select * from __InstanceOperationEvent";
			if (!string.IsNullOrEmpty(filter))
			{
				// The filter can reference properties of this class, for example "TargetInstance
				// ISA 'Win32_Volume'", and it is appended after " where ".
				wmiQuery += " where " + filter;
			}
			System.Management.ObjectQuery wmiObjectQuery = new System.Management.ObjectQuery(wmiQuery);
			using (System.Management.ManagementObjectSearcher searchProcedure = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectQuery))
			{
				searchProcedure.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection searchResults = searchProcedure.Get())
				{
					foreach (System.Management.ManagementObject managementObject in searchResults)
					{
						collection.Add(new __InstanceOperationEvent(managementObject));
					}
				}
			}
			
			return collection;
		}
	}

	/// <summary>
	/// Wraps __InstanceCreationEvent. Its properties match __InstanceOperationEvent, and only the
	/// queried class name differs.
	/// </summary>
	public class __InstanceCreationEvent
	{
		public ManagementObject ManagementObject { get; set; }
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR
		{
			get
			{
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set
			{
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public object TargetInstance
		{
			get
			{
				// Reads directly from the wrapped object each time, so a change made through the
				// setter is visible on the next get.
				return ManagementObject["TargetInstance"];
			}
			set
			{
				ManagementObject["TargetInstance"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED
		{
			get
			{
				return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __InstanceCreationEvent(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the WMI instances of this class.
		public static System.Collections.Generic.IList<__InstanceCreationEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var collection = new System.Collections.Generic.List<__InstanceCreationEvent>();
			System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
			wmiScope.Connect();
			// The query text differs from the other wrappers only in the class name after "from".
			string wmiQuery = "select * from __InstanceCreationEvent";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiQuery += " where " + filter;
			}
			System.Management.ObjectQuery wmiObjectQuery = new System.Management.ObjectQuery(wmiQuery);
			using (System.Management.ManagementObjectSearcher searchProcedure = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectQuery))
			{
				searchProcedure.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection searchResults = searchProcedure.Get())
				{
					foreach (System.Management.ManagementObject managementObject in searchResults)
					{
						// Wraps each result without inspecting it. Property values are read later,
						// on demand.
						collection.Add(new __InstanceCreationEvent(managementObject));
					}
				}
			}
			
			return collection;
		}
	}

	/// <summary>
	/// Wraps __MethodInvocationEvent and adds Method, Parameters and PreCall to the instance-event
	/// shape.
	/// </summary>
	public class __MethodInvocationEvent
	{
		public ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// The "as string" cast returns null for an absent value or any value that is not a string.
		/// </summary>
		public string Method
		{
			get
			{
				return ManagementObject["Method"] as string;
			}
			set
			{
				ManagementObject["Method"] = value;
			}
		}
		
		/// <summary>
		/// The parameter object comes back raw and unconverted.
		/// </summary>
		public object Parameters
		{
			get
			{
				return ManagementObject["Parameters"];
			}
			set
			{
				ManagementObject["Parameters"] = value;
			}
		}
		
		/// <summary>
		/// Only a value boxed as bool unboxes. Anything else, including null, gives a null
		/// Nullable&lt;bool&gt;.
		/// </summary>
		public System.Nullable<bool> PreCall
		{
			get
			{
				return ManagementObject["PreCall"] as System.Nullable<bool>;
			}
			set
			{
				// Assigning a null Nullable<bool> stores null on the in-memory object.
				ManagementObject["PreCall"] = value;
			}
		}
		
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR
		{
			get
			{
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set
			{
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public object TargetInstance
		{
			get
			{
				return ManagementObject["TargetInstance"];
			}
			set
			{
				ManagementObject["TargetInstance"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED
		{
			get
			{
				return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __MethodInvocationEvent(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the WMI instances of this class.
		public static System.Collections.Generic.IList<__MethodInvocationEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var collection = new System.Collections.Generic.List<__MethodInvocationEvent>();
			System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
			wmiScope.Connect();
			// The filter can test PreCall or Method, for example "Method = 'X'", because they are
			// ordinary properties of this class.
			string wmiQuery = "select * from __MethodInvocationEvent";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiQuery += " where " + filter;
			}
			System.Management.ObjectQuery wmiObjectQuery = new System.Management.ObjectQuery(wmiQuery);
			using (System.Management.ManagementObjectSearcher searchProcedure = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectQuery))
			{
				searchProcedure.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection searchResults = searchProcedure.Get())
				{
					foreach (System.Management.ManagementObject managementObject in searchResults)
					{
						collection.Add(new __MethodInvocationEvent(managementObject));
					}
				}
			}
			
			return collection;
		}
	}

	/// <summary>
	/// Wraps __InstanceModificationEvent, which adds PreviousInstance beside TargetInstance. Both
	/// are read raw from the same object.
	/// </summary>
	public class __InstanceModificationEvent
	{
		public ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// No conversion is applied, so callers cast it to the type they expect, just as with
		/// TargetInstance.
		/// </summary>
		public object PreviousInstance
		{
			get
			{
				return ManagementObject["PreviousInstance"];
			}
			set
			{
				ManagementObject["PreviousInstance"] = value;
			}
		}
		
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR
		{
			get
			{
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set
			{
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public object TargetInstance
		{
			get
			{
				return ManagementObject["TargetInstance"];
			}
			set
			{
				ManagementObject["TargetInstance"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED
		{
			get
			{
				return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __InstanceModificationEvent(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the WMI instances of this class.
		public static System.Collections.Generic.IList<__InstanceModificationEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var collection = new System.Collections.Generic.List<__InstanceModificationEvent>();
			// A remote name requires the caller to have access on that computer. Otherwise Connect
			// throws and no list is returned.
			System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
			wmiScope.Connect();
			string wmiQuery = "select * from __InstanceModificationEvent";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiQuery += " where " + filter;
			}
			System.Management.ObjectQuery wmiObjectQuery = new System.Management.ObjectQuery(wmiQuery);
			using (System.Management.ManagementObjectSearcher searchProcedure = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectQuery))
			{
				// Large results are bounded only by this timeout; the searcher has no result-count
				// limit set here.
				searchProcedure.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection searchResults = searchProcedure.Get())
				{
					foreach (System.Management.ManagementObject managementObject in searchResults)
					{
						collection.Add(new __InstanceModificationEvent(managementObject));
					}
				}
			}
			
			return collection;
		}
	}

	/// <summary>
	/// Wraps __InstanceDeletionEvent with the same properties as the creation wrapper and queries
	/// its own class name.
	/// </summary>
	public class __InstanceDeletionEvent
	{
		public ManagementObject ManagementObject { get; set; }
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR
		{
			get
			{
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set
			{
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public object TargetInstance
		{
			get
			{
				return ManagementObject["TargetInstance"];
			}
			set
			{
				ManagementObject["TargetInstance"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED
		{
			get
			{
				// A null result means the value was not set as a ulong.
				return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __InstanceDeletionEvent(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the WMI instances of this class.
		public static System.Collections.Generic.IList<__InstanceDeletionEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var collection = new System.Collections.Generic.List<__InstanceDeletionEvent>();
			System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
			wmiScope.Connect();
			string wmiQuery = "select * from __InstanceDeletionEvent";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiQuery += " where " + filter;
			}
			System.Management.ObjectQuery wmiObjectQuery = new System.Management.ObjectQuery(wmiQuery);
			using (System.Management.ManagementObjectSearcher searchProcedure = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectQuery))
			{
				searchProcedure.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				// Disposing the collection releases it only after the loop has wrapped every
				// object.
				using (System.Management.ManagementObjectCollection searchResults = searchProcedure.Get())
				{
					foreach (System.Management.ManagementObject managementObject in searchResults)
					{
						collection.Add(new __InstanceDeletionEvent(managementObject));
					}
				}
			}
			
			return collection;
		}
	}

	/// <summary>
	/// Wraps __TimerEvent, exposing NumFirings and TimerId alongside the two properties every
	/// wrapper shares.
	/// </summary>
	public class __TimerEvent
	{
		public ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// Unboxes only a value boxed as uint. A value boxed as another integer type reads as null.
		/// </summary>
		public System.Nullable<uint> NumFirings
		{
			get
			{
				return ManagementObject["NumFirings"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["NumFirings"] = value;
			}
		}
		
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR
		{
			get
			{
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set
			{
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED
		{
			get
			{
				return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		/// <summary>
		/// Returned as a string, or null when the value is absent or not a string.
		/// </summary>
		public string TimerId
		{
			get
			{
				return ManagementObject["TimerId"] as string;
			}
			set
			{
				ManagementObject["TimerId"] = value;
			}
		}
		
		public __TimerEvent(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the WMI instances of this class.
		public static System.Collections.Generic.IList<__TimerEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var collection = new System.Collections.Generic.List<__TimerEvent>();
			System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
			wmiScope.Connect();
			// The filter can narrow by timer, for example "TimerId = 'T1'", which gives "select *
			// from __TimerEvent where TimerId = 'T1'".
			string wmiQuery = "select * from __TimerEvent";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiQuery += " where " + filter;
			}
			System.Management.ObjectQuery wmiObjectQuery = new System.Management.ObjectQuery(wmiQuery);
			using (System.Management.ManagementObjectSearcher searchProcedure = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectQuery))
			{
				searchProcedure.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection searchResults = searchProcedure.Get())
				{
					foreach (System.Management.ManagementObject managementObject in searchResults)
					{
						collection.Add(new __TimerEvent(managementObject));
					}
				}
			}
			
			return collection;
		}
	}

	/// <summary>
	/// Wraps __ExtrinsicEvent with only the two properties every wrapper shares.
	/// </summary>
	public class __ExtrinsicEvent
	{
		public ManagementObject ManagementObject { get; set; }
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR
		{
			get
			{
				// Uses the same helper as every other wrapper, so the conversion stays consistent
				// across classes.
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set
			{
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED
		{
			get
			{
				return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __ExtrinsicEvent(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the WMI instances of this class.
		public static System.Collections.Generic.IList<__ExtrinsicEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var collection = new System.Collections.Generic.List<__ExtrinsicEvent>();
			System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
			wmiScope.Connect();
			// Queries __ExtrinsicEvent by name, using the same searcher setup as every other
			// class.
			string wmiQuery = "select * from __ExtrinsicEvent";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiQuery += " where " + filter;
			}
			System.Management.ObjectQuery wmiObjectQuery = new System.Management.ObjectQuery(wmiQuery);
			using (System.Management.ManagementObjectSearcher searchProcedure = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectQuery))
			{
				searchProcedure.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection searchResults = searchProcedure.Get())
				{
					foreach (System.Management.ManagementObject managementObject in searchResults)
					{
						collection.Add(new __ExtrinsicEvent(managementObject));
					}
				}
			}
			
			return collection;
		}
	}

	/// <summary>
	/// Wraps __SystemEvent. It has the same minimal shape as __ExtrinsicEvent and differs only in
	/// the queried class.
	/// </summary>
	public class __SystemEvent
	{
		public ManagementObject ManagementObject { get; set; }
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR
		{
			get
			{
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set
			{
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED
		{
			get
			{
				// Null when the stored value is absent or not a ulong.
				return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __SystemEvent(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the WMI instances of this class.
		public static System.Collections.Generic.IList<__SystemEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var collection = new System.Collections.Generic.List<__SystemEvent>();
			System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
			wmiScope.Connect();
			string wmiQuery = "select * from __SystemEvent";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiQuery += " where " + filter;
			}
			System.Management.ObjectQuery wmiObjectQuery = new System.Management.ObjectQuery(wmiQuery);
			using (System.Management.ManagementObjectSearcher searchProcedure = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectQuery))
			{
				// Minutes again: the default 20 means the search may block for up to twenty
				// minutes.
				searchProcedure.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection searchResults = searchProcedure.Get())
				{
					foreach (System.Management.ManagementObject managementObject in searchResults)
					{
						collection.Add(new __SystemEvent(managementObject));
					}
				}
			}
			
			return collection;
		}
	}

	/// <summary>
	/// Wraps __EventDroppedEvent and exposes Event and IntendedConsumer as well as the shared
	/// properties.
	/// </summary>
	public class __EventDroppedEvent
	{
		public ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// The embedded event comes back raw, and callers cast it themselves.
		/// </summary>
		public object Event
		{
			get
			{
				return ManagementObject["Event"];
			}
			set
			{
				ManagementObject["Event"] = value;
			}
		}
		
		/// <summary>
		/// Null when absent or when the value is not a string.
		/// </summary>
		public string IntendedConsumer
		{
			get
			{
				return ManagementObject["IntendedConsumer"] as string;
			}
			set
			{
				ManagementObject["IntendedConsumer"] = value;
			}
		}
		
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR
		{
			get
			{
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set
			{
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED
		{
			get
			{
				return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __EventDroppedEvent(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the WMI instances of this class.
		public static System.Collections.Generic.IList<__EventDroppedEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var collection = new System.Collections.Generic.List<__EventDroppedEvent>();
			System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
			wmiScope.Connect();
			// Results are limited to __EventDroppedEvent, narrowed further only by the optional
			// filter.
			string wmiQuery = "select * from __EventDroppedEvent";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiQuery += " where " + filter;
			}
			System.Management.ObjectQuery wmiObjectQuery = new System.Management.ObjectQuery(wmiQuery);
			using (System.Management.ManagementObjectSearcher searchProcedure = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectQuery))
			{
				searchProcedure.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection searchResults = searchProcedure.Get())
				{
					foreach (System.Management.ManagementObject managementObject in searchResults)
					{
						collection.Add(new __EventDroppedEvent(managementObject));
					}
				}
			}
			
			return collection;
		}
	}

	/// <summary>
	/// Wraps __EventQueueOverflowEvent, which adds CurrentQueueSize to the properties of the
	/// dropped-event wrapper.
	/// </summary>
	public class __EventQueueOverflowEvent
	{
		public ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// Unboxes only a value boxed as uint, and returns null otherwise.
		/// </summary>
		public System.Nullable<uint> CurrentQueueSize
		{
			get
			{
				return ManagementObject["CurrentQueueSize"] as System.Nullable<uint>;
			}
			set
			{
				// Stores the Nullable<uint> as given. A null value clears the property on the
				// in-memory object.
				ManagementObject["CurrentQueueSize"] = value;
			}
		}
		
		public object Event
		{
			get
			{
				return ManagementObject["Event"];
			}
			set
			{
				ManagementObject["Event"] = value;
			}
		}
		
		public string IntendedConsumer
		{
			get
			{
				return ManagementObject["IntendedConsumer"] as string;
			}
			set
			{
				ManagementObject["IntendedConsumer"] = value;
			}
		}
		
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR
		{
			get
			{
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set
			{
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED
		{
			get
			{
				return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __EventQueueOverflowEvent(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the WMI instances of this class.
		public static System.Collections.Generic.IList<__EventQueueOverflowEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var collection = new System.Collections.Generic.List<__EventQueueOverflowEvent>();
			System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
			wmiScope.Connect();
			string wmiQuery = "select * from __EventQueueOverflowEvent";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiQuery += " where " + filter;
			}
			System.Management.ObjectQuery wmiObjectQuery = new System.Management.ObjectQuery(wmiQuery);
			using (System.Management.ManagementObjectSearcher searchProcedure = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectQuery))
			{
				// The same minutes-based TimeSpan as elsewhere; connectTimeout 5 gives a
				// five-minute search limit.
				searchProcedure.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection searchResults = searchProcedure.Get())
				{
					foreach (System.Management.ManagementObject managementObject in searchResults)
					{
						collection.Add(new __EventQueueOverflowEvent(managementObject));
					}
				}
			}
			
			return collection;
		}
	}

	/// <summary>
	/// Wraps __QOSFailureEvent, adding ErrorCode and ErrorDescription to the dropped-event
	/// properties.
	/// </summary>
	public class __QOSFailureEvent
	{
		public ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// Returns null unless the value is boxed as uint, so an unset code and a code of another
		/// type look the same.
		/// </summary>
		public System.Nullable<uint> ErrorCode
		{
			get
			{
				return ManagementObject["ErrorCode"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["ErrorCode"] = value;
			}
		}
		
		/// <summary>
		/// The "as string" cast returns null for any value that is not a string.
		/// </summary>
		public string ErrorDescription
		{
			get
			{
				return ManagementObject["ErrorDescription"] as string;
			}
			set
			{
				ManagementObject["ErrorDescription"] = value;
			}
		}
		
		public object Event
		{
			get
			{
				return ManagementObject["Event"];
			}
			set
			{
				ManagementObject["Event"] = value;
			}
		}
		
		public string IntendedConsumer
		{
			get
			{
				return ManagementObject["IntendedConsumer"] as string;
			}
			set
			{
				ManagementObject["IntendedConsumer"] = value;
			}
		}
		
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR
		{
			get
			{
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set
			{
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		
		public System.Nullable<ulong> TIME_CREATED
		{
			get
			{
				return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["TIME_CREATED"] = value;
			}
		}
		
		public __QOSFailureEvent(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the WMI instances of this class.
		public static System.Collections.Generic.IList<__QOSFailureEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var collection = new System.Collections.Generic.List<__QOSFailureEvent>();
			System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
			wmiScope.Connect();
			// This is the last wrapper. Its query differs from the others only in the class name.
			string wmiQuery = "select * from __QOSFailureEvent";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiQuery += " where " + filter;
			}
			System.Management.ObjectQuery wmiObjectQuery = new System.Management.ObjectQuery(wmiQuery);
			using (System.Management.ManagementObjectSearcher searchProcedure = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectQuery))
			{
				searchProcedure.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection searchResults = searchProcedure.Get())
				{
					foreach (System.Management.ManagementObject managementObject in searchResults)
					{
						// Wraps each __QOSFailureEvent result in enumeration order.
						collection.Add(new __QOSFailureEvent(managementObject));
					}
				}
			}
			
			// Returns the populated list, or an empty one when nothing matched.
			return collection;
		}
	}
}
