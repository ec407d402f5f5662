/*
 * Wraps WMI classes of the Root\Microsoft\Windows\Storage namespace in thin C# types, one per
 * class. Each type holds the ManagementObject it was built from, and its properties read and write
 * named entries of that object directly, with no caching. Each static GetInstances connects to the
 * namespace on the given machine, runs a select-all WQL query with an optional where clause, and
 * wraps every returned object. The only shared state is the wrapped object itself.
 */
namespace MelvoTro.root.microsoft.windows.storage {
	#region Classes
	/// <summary>
	/// Exposes no properties of its own, so callers reach its data through ManagementObject.
	/// </summary>
	public class __SystemClass {
		public System.Management.ManagementObject ManagementObject { get; set; }
		public __SystemClass(System.Management.ManagementObject obj) : base() {
			ManagementObject = obj;
		} 
		#region Enumerator
		/// <summary>
		/// Connects first, so an unreachable machine or namespace fails at scope.Connect before any
		/// query is built. An empty result yields an empty list, not null.
		/// </summary>
		public static System.Collections.Generic.IList<__SystemClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<__SystemClass> controls = new System.Collections.Generic.List<__SystemClass>();
			// With the default computerName "." the path becomes
			// \\.\Root\Microsoft\Windows\Storage, which is the local machine.
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string queryString = @"select * from __SystemClass";
			if (!string.IsNullOrEmpty(filter)) {
				// The filter is appended verbatim, so it must be a WQL condition. For example,
				// filter Name='x' yields select * from __SystemClass where Name='x'. A null or
				// empty filter leaves the query unfiltered.
				queryString += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			System.Management.ManagementObjectSearcher querySearcher = new System.Management.ManagementObjectSearcher(scope, query);
			// TimeSpan(0, connectTimeout, 0) is hours, minutes and seconds, so the default 20
			// gives a 20-minute limit. That limit applies to this query, not to the Connect call
			// above.
			querySearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			// The searcher and its result collection are not disposed here, unlike the
			// GetInstances methods of the embedded namespace.
			foreach (System.Management.ManagementObject obj in querySearcher.Get()) {
				controls.Add(new __SystemClass(obj));
			}
			return controls;
		} 
		#endregion
	}
	/// <summary>
	/// The SECURITY_DESCRIPTOR getter and setter are not symmetric: the getter converts through a
	/// helper, while the setter stores the array as given.
	/// </summary>
	public class __thisNAMESPACE {
		public System.Management.ManagementObject ManagementObject { get; set; }
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR {
			get {
				// Delegates conversion of the raw property value to
				// CIM_VolatileStorage.ToNullableByteArray from the cimv2 wrappers.
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject[@"SECURITY_DESCRIPTOR"]);
			}
			set {
				// Changes only the local ManagementObject copy. The value reaches WMI only through
				// a Put call on ManagementObject, which no accessor here makes.
				ManagementObject[@"SECURITY_DESCRIPTOR"] = value;
			}
		}
		public __thisNAMESPACE(System.Management.ManagementObject obj) : base() {
			ManagementObject = obj;
		} 
		#region Enumerator
		/// <summary>
		/// Same connect, query and timeout steps as __SystemClass.GetInstances, with
		/// __thisNAMESPACE as the queried class.
		/// </summary>
		public static System.Collections.Generic.IList<__thisNAMESPACE> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<__thisNAMESPACE> controls = new System.Collections.Generic.List<__thisNAMESPACE>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string queryString = @"select * from __thisNAMESPACE";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			System.Management.ManagementObjectSearcher querySearcher = new System.Management.ManagementObjectSearcher(scope, query);
			querySearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach (System.Management.ManagementObject obj in querySearcher.Get()) {
				controls.Add(new __thisNAMESPACE(obj));
			}
			return controls;
		} 
		#endregion
	}
	public class __ProviderRegistration {
		public System.Management.ManagementObject ManagementObject { get; set; }
		public string provider {
			get {
				// The as cast returns null when the value is null or is not a string.
				return ManagementObject[@"provider"] as string;
			}
			set {
				ManagementObject[@"provider"] = value;
			}
		}
		public __ProviderRegistration(System.Management.ManagementObject obj) : base() {
			ManagementObject = obj;
		} 
		#region Enumerator
		/// <summary>
		/// Same query pattern as __SystemClass.GetInstances, for __ProviderRegistration.
		/// </summary>
		public static System.Collections.Generic.IList<__ProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<__ProviderRegistration> controls = new System.Collections.Generic.List<__ProviderRegistration>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string queryString = @"select * from __ProviderRegistration";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			System.Management.ManagementObjectSearcher querySearcher = new System.Management.ManagementObjectSearcher(scope, query);
			querySearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach (System.Management.ManagementObject obj in querySearcher.Get()) {
				controls.Add(new __ProviderRegistration(obj));
			}
			return controls;
		} 
		#endregion
	}
	public class __EventProviderRegistration {
		public System.Management.ManagementObject ManagementObject { get; set; }
		public string[] EventQueryList {
			get {
				// Reads the property as a string array. A null value, or one of another type,
				// comes back as null.
				return ManagementObject[@"EventQueryList"] as string[];
			}
			set {
				ManagementObject[@"EventQueryList"] = value;
			}
		}
		public string provider {
			get {
				return ManagementObject[@"provider"] as string;
			}
			set {
				ManagementObject[@"provider"] = value;
			}
		}
		public __EventProviderRegistration(System.Management.ManagementObject obj) : base() {
			ManagementObject = obj;
		} 
		#region Enumerator
		/// <summary>
		/// Same query pattern as __SystemClass.GetInstances, for __EventProviderRegistration.
		/// </summary>
		public static System.Collections.Generic.IList<__EventProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<__EventProviderRegistration> controls = new System.Collections.Generic.List<__EventProviderRegistration>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string queryString = @"select * from __EventProviderRegistration";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			System.Management.ManagementObjectSearcher querySearcher = new System.Management.ManagementObjectSearcher(scope, query);
			querySearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach (System.Management.ManagementObject obj in querySearcher.Get()) {
				controls.Add(new __EventProviderRegistration(obj));
			}
			return controls;
		} 
		#endregion
	}
	#endregion
}
