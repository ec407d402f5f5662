/*
 * Wraps WMI classes of the Root\StandardCimv2\embedded namespace, each type holding one
 * ManagementObject whose named properties its C# properties read and write. Static GetInstances
 * queries that namespace on a given machine with an optional where clause and wraps each result,
 * disposing the searcher and results afterwards. Instance methods call the same-named WMI method
 * on the wrapped object: they fetch its input object, fill the inputs and invoke. They then return
 * the uint ReturnValue, or wrap the whole output object in a nested return-value type.
 * Embedded-object arrays become wrapper arrays through CIM_VolatileStorage.ToInstance.
 */
namespace MelvoTro.root.standardcimv2.embedded {
	#region Classes
	/// <summary>
	/// Wrapper for one UWF_Volume object. Its Boolean getters use as with bool?, so a null value,
	/// or a value boxed as any type other than bool, reads as null rather than throwing.
	/// </summary>
	public class UWF_Volume {
		public System.Management.ManagementObject ManagementObject { get; set; }
		public System.Nullable<bool> BindByDriveLetter {
			get {
				return ManagementObject[@"BindByDriveLetter"] as System.Nullable<bool>;
			}
			// Setters here change only the local ManagementObject copy. The change reaches WMI
			// only after a Put call on ManagementObject, which none of these accessors make.
			set {
				ManagementObject[@"BindByDriveLetter"] = value;
			}
		}
		public System.Nullable<bool> CommitPending {
			get {
				return ManagementObject[@"CommitPending"] as System.Nullable<bool>;
			}
			set {
				ManagementObject[@"CommitPending"] = value;
			}
		}
		public System.Nullable<bool> CurrentSession {
			get {
				return ManagementObject[@"CurrentSession"] as System.Nullable<bool>;
			}
			set {
				ManagementObject[@"CurrentSession"] = value;
			}
		}
		public string DriveLetter {
			get {
				// The as cast yields null for a null value or for any non-string value.
				return ManagementObject[@"DriveLetter"] as string;
			}
			set {
				ManagementObject[@"DriveLetter"] = value;
			}
		}
		public System.Nullable<bool> Protected {
			get {
				return ManagementObject[@"Protected"] as System.Nullable<bool>;
			}
			set {
				ManagementObject[@"Protected"] = value;
			}
		}
		public string VolumeName {
			get {
				return ManagementObject[@"VolumeName"] as string;
			}
			set {
				ManagementObject[@"VolumeName"] = value;
			}
		}
		public UWF_Volume(System.Management.ManagementObject obj) : base() {
			ManagementObject = obj;
		} 
		#region Enumerator
		/// <summary>
		/// Connects first, so an unreachable machine or namespace fails at scope.Connect before any
		/// query is built. With the defaults the scope path is \\.\Root\StandardCimv2\embedded, the
		/// local machine. An empty result gives an empty list.
		/// </summary>
		public static System.Collections.Generic.IList<UWF_Volume> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<UWF_Volume> controls = new System.Collections.Generic.List<UWF_Volume>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
			scope.Connect();
			string queryString = @"select * from UWF_Volume";
			if (!string.IsNullOrEmpty(filter)) {
				// The filter is appended verbatim and must be a WQL condition. For example, filter
				// DriveLetter='C:' yields select * from UWF_Volume where DriveLetter='C:'. A null
				// or empty filter leaves the query unfiltered.
				queryString += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			using (System.Management.ManagementObjectSearcher querySearcher = new System.Management.ManagementObjectSearcher(scope, query)) {
				// TimeSpan(0, connectTimeout, 0) is hours, minutes and seconds, so the default 20
				// gives a 20-minute limit. The limit is on this query, not on the Connect call
				// above.
				querySearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				// The using blocks dispose the result collection and then the searcher, even if
				// wrapping throws. The list keeps its references to the wrapped objects after both
				// are disposed.
				using (System.Management.ManagementObjectCollection results = querySearcher.Get()) {
					foreach (System.Management.ManagementObject obj in results) {
						controls.Add(new UWF_Volume(obj));
					}
				}
			}
			return controls;
		} 
		#endregion
		#region Methods
		/// <summary>
		/// Passes FileName as the single input and returns the method's ReturnValue. The as cast
		/// yields null if the output object holds it as anything but a uint.
		/// </summary>
		public System.Nullable<uint> CommitFile(string FileName) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"CommitFile");
			inParams["FileName"] = FileName;
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"CommitFile", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
		public System.Nullable<uint> CommitFileDeletion(string FileName) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"CommitFileDeletion");
			inParams["FileName"] = FileName;
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"CommitFileDeletion", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
		/// <summary>
		/// Takes no inputs, and the fetched parameter object is passed to InvokeMethod unchanged.
		/// </summary>
		public System.Nullable<uint> Protect() {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"Protect");
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"Protect", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
		public System.Nullable<uint> Unprotect() {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"Unprotect");
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"Unprotect", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
		/// <summary>
		/// The bool? is stored as given, so a null argument goes through as a null input.
		/// </summary>
		public System.Nullable<uint> SetBindByDriveLetter(System.Nullable<bool> bBindByDriveLetter) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"SetBindByDriveLetter");
			inParams["bBindByDriveLetter"] = bBindByDriveLetter;
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"SetBindByDriveLetter", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
		/// <summary>
		/// The exclusion calls that follow take the file name as input and return only the status
		/// code.
		/// </summary>
		public System.Nullable<uint> AddExclusion(string FileName) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"AddExclusion");
			inParams["FileName"] = FileName;
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"AddExclusion", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
		public System.Nullable<uint> RemoveExclusion(string FileName) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"RemoveExclusion");
			inParams["FileName"] = FileName;
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"RemoveExclusion", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
		public System.Nullable<uint> RemoveAllExclusions() {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"RemoveAllExclusions");
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"RemoveAllExclusions", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
		/// <summary>
		/// Returns a wrapper over the whole output object, so that bFound can be read as well as
		/// ReturnValue. Neither value is read here; the wrapper reads each on demand from result.
		/// </summary>
		public UWF_Volume_FindExclusionReturnValue FindExclusion(string FileName) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"FindExclusion");
			inParams["FileName"] = FileName;
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"FindExclusion", inParams, null);
			return new UWF_Volume_FindExclusionReturnValue(result);
		}
		public UWF_Volume_GetExclusionsReturnValue GetExclusions() {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"GetExclusions");
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"GetExclusions", inParams, null);
			return new UWF_Volume_GetExclusionsReturnValue(result);
		}
		/// <summary>
		/// Both getters read from the output object of one FindExclusion call, and its setters
		/// alter only that local object.
		/// </summary>
		public class UWF_Volume_FindExclusionReturnValue {
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
			public System.Nullable<bool> bFound {
				get {
					return ManagementBaseObject[@"bFound"] as System.Nullable<bool>;
				}
				set {
					ManagementBaseObject[@"bFound"] = value;
				}
			}
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
			public UWF_Volume_FindExclusionReturnValue(System.Management.ManagementBaseObject obj) : base() {
				ManagementBaseObject = obj;
			} 
		}
		public class UWF_Volume_GetExclusionsReturnValue {
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
			public UWF_ExcludedFile[] ExcludedFiles {
				get {
					// A null value, or one that is not an array of embedded objects, makes the
					// getter return null.
					System.Management.ManagementBaseObject[] embedded = ManagementBaseObject[@"ExcludedFiles"] as System.Management.ManagementBaseObject[];
					// Each element goes through CIM_VolatileStorage.ToInstance with the fixed path
					// \\.\Root\StandardCimv2\embedded, whatever computer the volume came from, and
					// is then wrapped as UWF_ExcludedFile. ConvertAll builds a new array on every
					// get.
					return embedded == null ? null : System.Array.ConvertAll(embedded, e => new UWF_ExcludedFile(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\StandardCimv2\embedded", e)));
				}
				set {
					// Unwraps each UWF_ExcludedFile to its ManagementObject. A null array is
					// stored as null, while a null element throws when its ManagementObject is
					// read.
					ManagementBaseObject[@"ExcludedFiles"] = value == null ? null : System.Array.ConvertAll(value, v => v.ManagementObject);
				}
			}
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
			public UWF_Volume_GetExclusionsReturnValue(System.Management.ManagementBaseObject obj) : base() {
				ManagementBaseObject = obj;
			} 
		} 
		#endregion
	}
	/// <summary>
	/// Wrapper for UWF_OverlayConfig. MaximumSize and Type read as null unless their values are
	/// boxed as uint. SetType and SetMaximumSize invoke WMI methods, whereas the property setters
	/// alter only the local copy.
	/// </summary>
	public class UWF_OverlayConfig {
		public System.Management.ManagementObject ManagementObject { get; set; }
		public System.Nullable<bool> CurrentSession {
			get {
				return ManagementObject[@"CurrentSession"] as System.Nullable<bool>;
			}
			set {
				ManagementObject[@"CurrentSession"] = value;
			}
		}
		public System.Nullable<uint> MaximumSize {
			get {
				return ManagementObject[@"MaximumSize"] as System.Nullable<uint>;
			}
			set {
				ManagementObject[@"MaximumSize"] = value;
			}
		}
		public System.Nullable<uint> Type {
			get {
				return ManagementObject[@"Type"] as System.Nullable<uint>;
			}
			set {
				ManagementObject[@"Type"] = value;
			}
		}
		public UWF_OverlayConfig(System.Management.ManagementObject obj) : base() {
			ManagementObject = obj;
		} 
		#region Enumerator
		/// <summary>
		/// Same connect, query, timeout and disposal steps as UWF_Volume.GetInstances, for
		/// UWF_OverlayConfig.
		/// </summary>
		public static System.Collections.Generic.IList<UWF_OverlayConfig> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<UWF_OverlayConfig> controls = new System.Collections.Generic.List<UWF_OverlayConfig>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
			scope.Connect();
			string queryString = @"select * from UWF_OverlayConfig";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			using (System.Management.ManagementObjectSearcher querySearcher = new System.Management.ManagementObjectSearcher(scope, query)) {
				querySearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection results = querySearcher.Get()) {
					foreach (System.Management.ManagementObject obj in results) {
						controls.Add(new UWF_OverlayConfig(obj));
					}
				}
			}
			return controls;
		} 
		#endregion
		#region Methods
		/// <summary>
		/// Sends type as the input named type and returns ReturnValue. The local Type property is
		/// not re-read by this call, so it keeps its old value.
		/// </summary>
		public System.Nullable<uint> SetType(System.Nullable<uint> type) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"SetType");
			inParams["type"] = type;
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"SetType", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
		/// <summary>
		/// Follows the same pattern with the input named size. MaximumSize on this object is not
		/// refreshed afterwards.
		/// </summary>
		public System.Nullable<uint> SetMaximumSize(System.Nullable<uint> size) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"SetMaximumSize");
			inParams["size"] = size;
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"SetMaximumSize", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		} 
		#endregion
	}
	/// <summary>
	/// Wrapper for UWF_RegistryFilter. Its Boolean getters read null for null or non-bool values,
	/// and its setters touch only the local copy.
	/// </summary>
	public class UWF_RegistryFilter {
		public System.Management.ManagementObject ManagementObject { get; set; }
		public System.Nullable<bool> CurrentSession {
			get {
				return ManagementObject[@"CurrentSession"] as System.Nullable<bool>;
			}
			set {
				ManagementObject[@"CurrentSession"] = value;
			}
		}
		public System.Nullable<bool> PersistDomainSecretKey {
			get {
				return ManagementObject[@"PersistDomainSecretKey"] as System.Nullable<bool>;
			}
			set {
				ManagementObject[@"PersistDomainSecretKey"] = value;
			}
		}
		public System.Nullable<bool> PersistTSCAL {
			get {
				return ManagementObject[@"PersistTSCAL"] as System.Nullable<bool>;
			}
			set {
				ManagementObject[@"PersistTSCAL"] = value;
			}
		}
		public UWF_RegistryFilter(System.Management.ManagementObject obj) : base() {
			ManagementObject = obj;
		} 
		#region Enumerator
		/// <summary>
		/// Same connect, query, timeout and disposal steps as UWF_Volume.GetInstances, for
		/// UWF_RegistryFilter.
		/// </summary>
		public static System.Collections.Generic.IList<UWF_RegistryFilter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<UWF_RegistryFilter> controls = new System.Collections.Generic.List<UWF_RegistryFilter>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
			scope.Connect();
			string queryString = @"select * from UWF_RegistryFilter";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			using (System.Management.ManagementObjectSearcher querySearcher = new System.Management.ManagementObjectSearcher(scope, query)) {
				querySearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection results = querySearcher.Get()) {
					foreach (System.Management.ManagementObject obj in results) {
						controls.Add(new UWF_RegistryFilter(obj));
					}
				}
			}
			return controls;
		} 
		#endregion
		#region Methods
		/// <summary>
		/// Sends the key under the input name RegistryKey and returns only the status code.
		/// </summary>
		public System.Nullable<uint> AddExclusion(string RegistryKey) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"AddExclusion");
			inParams["RegistryKey"] = RegistryKey;
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"AddExclusion", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
		public System.Nullable<uint> RemoveExclusion(string RegistryKey) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"RemoveExclusion");
			inParams["RegistryKey"] = RegistryKey;
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"RemoveExclusion", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
		/// <summary>
		/// Returns a wrapper over the output object so bFound and ReturnValue can both be read.
		/// </summary>
		public UWF_RegistryFilter_FindExclusionReturnValue FindExclusion(string RegistryKey) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"FindExclusion");
			inParams["RegistryKey"] = RegistryKey;
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"FindExclusion", inParams, null);
			return new UWF_RegistryFilter_FindExclusionReturnValue(result);
		}
		public UWF_RegistryFilter_GetExclusionsReturnValue GetExclusions() {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"GetExclusions");
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"GetExclusions", inParams, null);
			return new UWF_RegistryFilter_GetExclusionsReturnValue(result);
		}
		/// <summary>
		/// Sends two inputs under the exact names Registrykey and ValueName. The exclusion methods
		/// above use the name RegistryKey instead.
		/// </summary>
		public System.Nullable<uint> CommitRegistry(string Registrykey, string ValueName) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"CommitRegistry");
			inParams["Registrykey"] = Registrykey;
			inParams["ValueName"] = ValueName;
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"CommitRegistry", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
		/// <summary>
		/// Uses the same two inputs as CommitRegistry, but invokes CommitRegistryDeletion.
		/// </summary>
		public System.Nullable<uint> CommitRegistryDeletion(string Registrykey, string ValueName) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"CommitRegistryDeletion");
			inParams["Registrykey"] = Registrykey;
			inParams["ValueName"] = ValueName;
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"CommitRegistryDeletion", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
		/// <summary>
		/// Reads bFound and ReturnValue from the output object of one FindExclusion call.
		/// </summary>
		public class UWF_RegistryFilter_FindExclusionReturnValue {
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
			public System.Nullable<bool> bFound {
				get {
					return ManagementBaseObject[@"bFound"] as System.Nullable<bool>;
				}
				set {
					ManagementBaseObject[@"bFound"] = value;
				}
			}
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
			public UWF_RegistryFilter_FindExclusionReturnValue(System.Management.ManagementBaseObject obj) : base() {
				ManagementBaseObject = obj;
			} 
		}
		public class UWF_RegistryFilter_GetExclusionsReturnValue {
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
			public UWF_ExcludedRegistryKey[] ExcludedKeys {
				get {
					System.Management.ManagementBaseObject[] embedded = ManagementBaseObject[@"ExcludedKeys"] as System.Management.ManagementBaseObject[];
					// Returns null when ExcludedKeys is null or not an embedded-object array.
					// Otherwise each element is converted through ToInstance with the fixed local
					// path and wrapped as UWF_ExcludedRegistryKey.
					return embedded == null ? null : System.Array.ConvertAll(embedded, e => new UWF_ExcludedRegistryKey(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\StandardCimv2\embedded", e)));
				}
				set {
					// A null array is stored as null, and a null element throws when its
					// ManagementObject is read.
					ManagementBaseObject[@"ExcludedKeys"] = value == null ? null : System.Array.ConvertAll(value, v => v.ManagementObject);
				}
			}
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
			public UWF_RegistryFilter_GetExclusionsReturnValue(System.Management.ManagementBaseObject obj) : base() {
				ManagementBaseObject = obj;
			} 
		} 
		#endregion
	}
	/// <summary>
	/// Has no methods. FileSize reads as null unless its value is boxed as ulong.
	/// </summary>
	public class UWF_OverlayFile {
		public System.Management.ManagementObject ManagementObject { get; set; }
		public string FileName {
			get {
				return ManagementObject[@"FileName"] as string;
			}
			set {
				ManagementObject[@"FileName"] = value;
			}
		}
		public System.Nullable<ulong> FileSize {
			get {
				return ManagementObject[@"FileSize"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject[@"FileSize"] = value;
			}
		}
		public UWF_OverlayFile(System.Management.ManagementObject obj) : base() {
			ManagementObject = obj;
		} 
		#region Enumerator
		/// <summary>
		/// Same connect, query, timeout and disposal steps as UWF_Volume.GetInstances, for
		/// UWF_OverlayFile.
		/// </summary>
		public static System.Collections.Generic.IList<UWF_OverlayFile> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<UWF_OverlayFile> controls = new System.Collections.Generic.List<UWF_OverlayFile>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
			scope.Connect();
			string queryString = @"select * from UWF_OverlayFile";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			using (System.Management.ManagementObjectSearcher querySearcher = new System.Management.ManagementObjectSearcher(scope, query)) {
				querySearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection results = querySearcher.Get()) {
					foreach (System.Management.ManagementObject obj in results) {
						controls.Add(new UWF_OverlayFile(obj));
					}
				}
			}
			return controls;
		} 
		#endregion
	}
	/// <summary>
	/// Wrapper for UWF_Servicing. Enable and Disable return only a status code, while UpdateWindows
	/// returns its full output object.
	/// </summary>
	public class UWF_Servicing {
		public System.Management.ManagementObject ManagementObject { get; set; }
		public System.Nullable<bool> CurrentSession {
			get {
				return ManagementObject[@"CurrentSession"] as System.Nullable<bool>;
			}
			set {
				ManagementObject[@"CurrentSession"] = value;
			}
		}
		public System.Nullable<bool> ServicingEnabled {
			get {
				return ManagementObject[@"ServicingEnabled"] as System.Nullable<bool>;
			}
			set {
				ManagementObject[@"ServicingEnabled"] = value;
			}
		}
		public UWF_Servicing(System.Management.ManagementObject obj) : base() {
			ManagementObject = obj;
		} 
		#region Enumerator
		/// <summary>
		/// Same connect, query, timeout and disposal steps as UWF_Volume.GetInstances, for
		/// UWF_Servicing.
		/// </summary>
		public static System.Collections.Generic.IList<UWF_Servicing> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<UWF_Servicing> controls = new System.Collections.Generic.List<UWF_Servicing>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
			scope.Connect();
			string queryString = @"select * from UWF_Servicing";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			using (System.Management.ManagementObjectSearcher querySearcher = new System.Management.ManagementObjectSearcher(scope, query)) {
				querySearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection results = querySearcher.Get()) {
					foreach (System.Management.ManagementObject obj in results) {
						controls.Add(new UWF_Servicing(obj));
					}
				}
			}
			return controls;
		} 
		#endregion
		#region Methods
		public System.Nullable<uint> Enable() {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"Enable");
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"Enable", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
		/// <summary>
		/// Like Enable, takes no inputs and returns ReturnValue as a uint?.
		/// </summary>
		public System.Nullable<uint> Disable() {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"Disable");
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"Disable", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
		/// <summary>
		/// Wraps the output object so that UpdateStatus can be read alongside ReturnValue.
		/// </summary>
		public UWF_Servicing_UpdateWindowsReturnValue UpdateWindows() {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters(@"UpdateWindows");
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod(@"UpdateWindows", inParams, null);
			return new UWF_Servicing_UpdateWindowsReturnValue(result);
		}
		public class UWF_Servicing_UpdateWindowsReturnValue {
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
			/// <summary>
			/// Reads null unless the value is boxed as uint.
			/// </summary>
			public System.Nullable<uint> UpdateStatus {
				get {
					return ManagementBaseObject[@"UpdateStatus"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"UpdateStatus"] = value;
				}
			}
			public UWF_Servicing_UpdateWindowsReturnValue(System.Management.ManagementBaseObject obj) : base() {
				ManagementBaseObject = obj;
			} 
		} 
		#endregion
	}
	/// <summary>
	/// Status is cast to int?, so a value boxed as any other integer type, such as uint, reads as
	/// null.
	/// </summary>
	public class WEDL_AssignedAccess {
		public System.Management.ManagementObject ManagementObject { get; set; }
		public string AppUserModelId {
			get {
				return ManagementObject[@"AppUserModelId"] as string;
			}
			set {
				ManagementObject[@"AppUserModelId"] = value;
			}
		}
		public System.Nullable<int> Status {
			get {
				return ManagementObject[@"Status"] as System.Nullable<int>;
			}
			set {
				ManagementObject[@"Status"] = value;
			}
		}
		public string UserSID {
			get {
				return ManagementObject[@"UserSID"] as string;
			}
			set {
				ManagementObject[@"UserSID"] = value;
			}
		}
		public WEDL_AssignedAccess(System.Management.ManagementObject obj) : base() {
			ManagementObject = obj;
		} 
		#region Enumerator
		/// <summary>
		/// Same connect, query, timeout and disposal steps as UWF_Volume.GetInstances, for
		/// WEDL_AssignedAccess.
		/// </summary>
		public static System.Collections.Generic.IList<WEDL_AssignedAccess> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<WEDL_AssignedAccess> controls = new System.Collections.Generic.List<WEDL_AssignedAccess>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
			scope.Connect();
			string queryString = @"select * from WEDL_AssignedAccess";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			using (System.Management.ManagementObjectSearcher querySearcher = new System.Management.ManagementObjectSearcher(scope, query)) {
				querySearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection results = querySearcher.Get()) {
					foreach (System.Management.ManagementObject obj in results) {
						controls.Add(new WEDL_AssignedAccess(obj));
					}
				}
			}
			return controls;
		} 
		#endregion
	}
	/// <summary>
	/// Built either by its own GetInstances or from embedded objects by
	/// UWF_Volume_GetExclusionsReturnValue.ExcludedFiles.
	/// </summary>
	public class UWF_ExcludedFile {
		public System.Management.ManagementObject ManagementObject { get; set; }
		public string FileName {
			get {
				return ManagementObject[@"FileName"] as string;
			}
			set {
				ManagementObject[@"FileName"] = value;
			}
		}
		public UWF_ExcludedFile(System.Management.ManagementObject obj) : base() {
			ManagementObject = obj;
		} 
		#region Enumerator
		/// <summary>
		/// Same connect, query, timeout and disposal steps as UWF_Volume.GetInstances, for
		/// UWF_ExcludedFile.
		/// </summary>
		public static System.Collections.Generic.IList<UWF_ExcludedFile> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<UWF_ExcludedFile> controls = new System.Collections.Generic.List<UWF_ExcludedFile>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
			scope.Connect();
			string queryString = @"select * from UWF_ExcludedFile";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			using (System.Management.ManagementObjectSearcher querySearcher = new System.Management.ManagementObjectSearcher(scope, query)) {
				querySearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection results = querySearcher.Get()) {
					foreach (System.Management.ManagementObject obj in results) {
						controls.Add(new UWF_ExcludedFile(obj));
					}
				}
			}
			return controls;
		} 
		#endregion
	} 
	#endregion
}
