/*
 * Wraps instances of classes in the Root\WMI namespace of Windows Management Instrumentation, with
 * one wrapper class per WMI class, each holding the ManagementObject it was built from. Every
 * typed property reads or writes one named WMI property through that object's indexer. Reads
 * return the object's in-memory value, and writes change only that in-memory copy, since no method
 * here saves it back to the provider. Each class's static GetInstances connects to a computer,
 * runs a WQL select with an optional caller-supplied condition and wraps every returned object.
 * MS_SM_EventControl also exposes provider methods that fill an input-parameter object, invoke the
 * method on the wrapped instance and return its HBAStatus output.
 */
namespace MelvoTro.root.wmi {
	/// <summary>
	/// Typed view over one MSiSCSI_SecurityCapabilities instance. All state lives in
	/// ManagementObject, so two wrappers built over the same object reference see each other's
	/// writes.
	/// </summary>
	public class MSiSCSI_SecurityCapabilities {
		/// <summary>
		/// The wrapped instance that every property below dereferences. If it is null, each getter
		/// and setter throws NullReferenceException.
		/// </summary>
		public System.Management.ManagementObject ManagementObject
		{
			get; set;
		}
		public System.Nullable<bool> Active
		{
			// The 'as' cast returns null both when the stored value is null and when it is boxed
			// as something other than bool, so a null result does not tell these cases apart.
			get {return ManagementObject["Active"] as System.Nullable<bool>; }
			set {ManagementObject["Active"] = value; }
		}
		public System.Nullable<bool> CertificatesSupported
		{
			get {return ManagementObject["CertificatesSupported"] as System.Nullable<bool>; }
			set {ManagementObject["CertificatesSupported"] = value; }
		}
		/// <summary>
		/// EncryptionAvailable and EncryptionAvailableCount are read separately, and nothing here
		/// keeps the count equal to the array length.
		/// </summary>
		public System.Nullable<uint>[] EncryptionAvailable
		{
			// Conversion of the raw WMI array is done by a helper in the cimv2 namespace. The
			// setter stores the nullable array exactly as given, with no conversion back.
			get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["EncryptionAvailable"]); }
			set {ManagementObject["EncryptionAvailable"] = value; }
		}
		public System.Nullable<uint> EncryptionAvailableCount
		{
			// WMI returns uint32 values boxed as UInt32, which this cast accepts. A value boxed as
			// another integer type, for example Int32, reads as null because 'as' does not convert
			// between numeric types.
			get {return ManagementObject["EncryptionAvailableCount"] as System.Nullable<uint>; }
			set {ManagementObject["EncryptionAvailableCount"] = value; }
		}
		public string InstanceName
		{
			// String properties use a plain reference cast, so a non-string value reads as null
			// instead of being formatted.
			get {return ManagementObject["InstanceName"] as string; }
			set {ManagementObject["InstanceName"] = value; }
		}
		public System.Nullable<bool> ProtectiScsiTraffic
		{
			get {return ManagementObject["ProtectiScsiTraffic"] as System.Nullable<bool>; }
			set {ManagementObject["ProtectiScsiTraffic"] = value; }
		}
		public System.Nullable<bool> ProtectiSNSTraffic
		{
			get {return ManagementObject["ProtectiSNSTraffic"] as System.Nullable<bool>; }
			set {ManagementObject["ProtectiSNSTraffic"] = value; }
		}
		
		/// <summary>
		/// Stores the object without checking it. A null argument is accepted here and fails only
		/// on the first property access.
		/// </summary>
		public MSiSCSI_SecurityCapabilities(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Returns a new list, which is empty when no instance matches. Connection or query errors
		/// surface as exceptions from System.Management, not as an empty list.
		/// </summary>
		public static System.Collections.Generic.IList<MSiSCSI_SecurityCapabilities>
		GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MSiSCSI_SecurityCapabilities> ret = new System.Collections.Generic.List<MSiSCSI_SecurityCapabilities>();
			
			// The path is two backslashes, then computerName, then \Root\WMI. The default "."
			// gives \\.\Root\WMI on the local machine, and "host1" gives \\host1\Root\WMI.
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// Connect runs with the scope's default options before the searcher exists. A
			// connection failure therefore throws here, and the timeout set further down does not
			// govern this step.
			scope.Connect();
			string query = @"select * from MSiSCSI_SecurityCapabilities";

			// filter is pasted verbatim after " where ", so it must be a complete WQL condition
			// without the WHERE keyword. For example, "Active = TRUE" yields "select * from
			// MSiSCSI_SecurityCapabilities where Active = TRUE".
			if(!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			
			System.Management.ObjectQuery oq = new System.Management.ObjectQuery(query);
			
			using(System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, oq))
			{
				// TimeSpan(hours, minutes, seconds) receives connectTimeout as its minutes
				// argument, so the default 20 is a 20-minute limit on the search, not 20 seconds.
				searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
				
				// The using blocks dispose the searcher and the result collection once every entry
				// has been wrapped. The wrappers keep their own references to the individual
				// ManagementObjects.
				using(System.Management.ManagementObjectCollection results = searcher.Get())
				{
					foreach(System.Management.ManagementObject entry in results)
					{
						// Results are wrapped in the order the collection yields them, with no
						// sorting or removal of duplicates.
						ret.Add(new MSiSCSI_SecurityCapabilities(entry));
					}
				}
			}
			
			return ret;
		} //Get entries
	};
	
	/// <summary>
	/// Same wrapper pattern for PerformanceStates. Unlike most classes here, it exposes no
	/// InstanceName or Active property.
	/// </summary>
	public class PerformanceStates {
		public System.Management.ManagementObject ManagementObject
		{
			get; set;
		}
		public System.Nullable<uint> Count
		{
			get {return ManagementObject["Count"] as System.Nullable<uint>; }
			set {ManagementObject["Count"] = value; }
		}
		/// <summary>
		/// Count and Current are independent reads, and this class does not check that Current
		/// falls within Count.
		/// </summary>
		public System.Nullable<uint> Current
		{
			get {return ManagementObject["Current"] as System.Nullable<uint>; }
			set {ManagementObject["Current"] = value; }
		}
		/// <summary>
		/// The raw value is cast to object[]. Any array of a reference element type passes through
		/// array covariance, while an array of value types or a non-array value reads as null.
		/// </summary>
		public object[] State
		{
			get {return ManagementObject["State"] as object[]; }
			set {ManagementObject["State"] = value; }
		}
		public System.Nullable<uint> TransitionFunction
		{
			get {return ManagementObject["TransitionFunction"] as System.Nullable<uint>; }
			set {ManagementObject["TransitionFunction"] = value; }
		}
		public System.Nullable<uint> TransitionLatency
		{
			get {return ManagementObject["TransitionLatency"] as System.Nullable<uint>; }
			set {ManagementObject["TransitionLatency"] = value; }
		}
		
		public PerformanceStates(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static System.Collections.Generic.IList<PerformanceStates>
		GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<PerformanceStates> ret = new System.Collections.Generic.List<PerformanceStates>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string query = @"select * from PerformanceStates";

			if(!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			
			System.Management.ObjectQuery oq = new System.Management.ObjectQuery(query);
			
			// The searcher is created directly rather than inside a using block. The query still
			// runs only when Get is called in the loop below.
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, oq);
			
			searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
			
			// searcher.Get() runs the query, and the foreach wraps each result. When nothing
			// matches, the loop body never runs and the list stays empty.
			foreach(System.Management.ManagementObject entry in searcher.Get())
			{
				ret.Add(new PerformanceStates(entry));
			}
			
			return ret;
		} //Get entries
	};
	
	/// <summary>
	/// Wrapper with four 64-bit Arg values and several byte fields. Each cast must match the boxed
	/// type exactly, so a field boxed as Byte reads correctly while one boxed as UInt16 would read
	/// as null.
	/// </summary>
	public class MSVerifierIrpLogEntry {
		public System.Management.ManagementObject ManagementObject
		{
			get; set;
		}
		/// <summary>
		/// Nullable&lt;ulong&gt; matches a value boxed as UInt64, which is how WMI returns uint64
		/// properties. Other boxed integer types read as null.
		/// </summary>
		public System.Nullable<ulong> Arg1
		{
			get {return ManagementObject["Arg1"] as System.Nullable<ulong>; }
			set {ManagementObject["Arg1"] = value; }
		}
		public System.Nullable<ulong> Arg2
		{
			get {return ManagementObject["Arg2"] as System.Nullable<ulong>; }
			set {ManagementObject["Arg2"] = value; }
		}
		public System.Nullable<ulong> Arg3
		{
			get {return ManagementObject["Arg3"] as System.Nullable<ulong>; }
			set {ManagementObject["Arg3"] = value; }
		}
		public System.Nullable<ulong> Arg4
		{
			get {return ManagementObject["Arg4"] as System.Nullable<ulong>; }
			set {ManagementObject["Arg4"] = value; }
		}
		/// <summary>
		/// Byte-sized fields such as Control, Flags, Major and Minor are read as raw values. No
		/// flag or code interpretation happens in this class.
		/// </summary>
		public System.Nullable<byte> Control
		{
			get {return ManagementObject["Control"] as System.Nullable<byte>; }
			set {ManagementObject["Control"] = value; }
		}
		/// <summary>
		/// Count is a plain uint read. Nothing ties it to the Arg values or to the number of
		/// instances returned.
		/// </summary>
		public System.Nullable<uint> Count
		{
			get {return ManagementObject["Count"] as System.Nullable<uint>; }
			set {ManagementObject["Count"] = value; }
		}
		public System.Nullable<byte> Flags
		{
			get {return ManagementObject["Flags"] as System.Nullable<byte>; }
			set {ManagementObject["Flags"] = value; }
		}
		public System.Nullable<byte> Major
		{
			get {return ManagementObject["Major"] as System.Nullable<byte>; }
			set {ManagementObject["Major"] = value; }
		}
		public System.Nullable<byte> Minor
		{
			get {return ManagementObject["Minor"] as System.Nullable<byte>; }
			set {ManagementObject["Minor"] = value; }
		}
		
		public MSVerifierIrpLogEntry(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Follows the shared query flow: connect, build the WQL text, apply the minute-based
		/// timeout, then wrap each result.
		/// </summary>
		public static System.Collections.Generic.IList<MSVerifierIrpLogEntry>
		GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MSVerifierIrpLogEntry> ret = new System.Collections.Generic.List<MSVerifierIrpLogEntry>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string query = @"select * from MSVerifierIrpLogEntry";

			if(!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			
			System.Management.ObjectQuery oq = new System.Management.ObjectQuery(query);
			
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, oq);
			
			// Timeout on the searcher's options, in minutes because connectTimeout fills the
			// TimeSpan minutes argument. A value of 5 means 00:05:00.
			searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
			
			foreach(System.Management.ManagementObject entry in searcher.Get())
			{
				ret.Add(new MSVerifierIrpLogEntry(entry));
			}
			
			return ret;
		} //Get entries
	};
	
	/// <summary>
	/// Wrapper holding KeyIndex, KeyLength, Length and a KeyMaterial byte array. Each is read
	/// independently, and no property checks KeyLength or Length against the length of KeyMaterial.
	/// </summary>
	public class INTEL_ADD_WEP_OID {
		public System.Management.ManagementObject ManagementObject
		{
			get; set;
		}
		public System.Nullable<bool> Active
		{
			get {return ManagementObject["Active"] as System.Nullable<bool>; }
			set {ManagementObject["Active"] = value; }
		}
		public string InstanceName
		{
			get {return ManagementObject["InstanceName"] as string; }
			set {ManagementObject["InstanceName"] = value; }
		}
		public System.Nullable<uint> KeyIndex
		{
			get {return ManagementObject["KeyIndex"] as System.Nullable<uint>; }
			set {ManagementObject["KeyIndex"] = value; }
		}
		public System.Nullable<uint> KeyLength
		{
			get {return ManagementObject["KeyLength"] as System.Nullable<uint>; }
			set {ManagementObject["KeyLength"] = value; }
		}
		public System.Nullable<byte>[] KeyMaterial
		{
			// The cimv2 helper converts the raw WMI value to Nullable<byte>[]. The setter writes
			// the nullable array back unchanged.
			get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["KeyMaterial"]); }
			set {ManagementObject["KeyMaterial"] = value; }
		}
		public System.Nullable<uint> Length
		{
			get {return ManagementObject["Length"] as System.Nullable<uint>; }
			set {ManagementObject["Length"] = value; }
		}
		
		public INTEL_ADD_WEP_OID(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Same flow as the other GetInstances methods. An empty or null filter leaves the query as
		/// a plain select of every instance.
		/// </summary>
		public static System.Collections.Generic.IList<INTEL_ADD_WEP_OID>
		GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<INTEL_ADD_WEP_OID> ret = new System.Collections.Generic.List<INTEL_ADD_WEP_OID>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string query = @"select * from INTEL_ADD_WEP_OID";

			if(!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			
			System.Management.ObjectQuery oq = new System.Management.ObjectQuery(query);
			
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, oq);
			
			searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
			
			foreach(System.Management.ManagementObject entry in searcher.Get())
			{
				ret.Add(new INTEL_ADD_WEP_OID(entry));
			}
			
			return ret;
		} //Get entries
	};
	
	/// <summary>
	/// Three-property wrapper. IEEE11nChannelMode52 is returned as a raw uint, and its values are
	/// not interpreted anywhere in this code.
	/// </summary>
	public class INTEL_11N_CHANNEL_MODE_52_OID {
		public System.Management.ManagementObject ManagementObject
		{
			get; set;
		}
		public System.Nullable<bool> Active
		{
			get {return ManagementObject["Active"] as System.Nullable<bool>; }
			set {ManagementObject["Active"] = value; }
		}
		public System.Nullable<uint> IEEE11nChannelMode52
		{
			get {return ManagementObject["IEEE11nChannelMode52"] as System.Nullable<uint>; }
			set {ManagementObject["IEEE11nChannelMode52"] = value; }
		}
		public string InstanceName
		{
			get {return ManagementObject["InstanceName"] as string; }
			set {ManagementObject["InstanceName"] = value; }
		}
		
		public INTEL_11N_CHANNEL_MODE_52_OID(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Queries every INTEL_11N_CHANNEL_MODE_52_OID instance, optionally narrowed by the WQL
		/// condition in filter.
		/// </summary>
		public static System.Collections.Generic.IList<INTEL_11N_CHANNEL_MODE_52_OID>
		GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<INTEL_11N_CHANNEL_MODE_52_OID> ret = new System.Collections.Generic.List<INTEL_11N_CHANNEL_MODE_52_OID>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string query = @"select * from INTEL_11N_CHANNEL_MODE_52_OID";

			if(!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			
			System.Management.ObjectQuery oq = new System.Management.ObjectQuery(query);
			
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, oq);
			
			searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
			
			foreach(System.Management.ManagementObject entry in searcher.Get())
			{
				ret.Add(new INTEL_11N_CHANNEL_MODE_52_OID(entry));
			}
			
			return ret;
		} //Get entries
	};
	
	/// <summary>
	/// The largest wrapper here, mixing bool, byte, uint, ulong, string and array properties. Each
	/// access reads the wrapped object's property again rather than caching a value.
	/// </summary>
	public class ISCSI_SessionStaticInfo {
		public System.Management.ManagementObject ManagementObject
		{
			get; set;
		}
		public System.Nullable<uint> ConnectionCount
		{
			get {return ManagementObject["ConnectionCount"] as System.Nullable<uint>; }
			set {ManagementObject["ConnectionCount"] = value; }
		}
		/// <summary>
		/// Cast to object[] like PerformanceStates.State. An array of value types would read as
		/// null rather than being boxed element by element.
		/// </summary>
		public object[] ConnectionsList
		{
			get {return ManagementObject["ConnectionsList"] as object[]; }
			set {ManagementObject["ConnectionsList"] = value; }
		}
		public System.Nullable<bool> DataPduInOrder
		{
			get {return ManagementObject["DataPduInOrder"] as System.Nullable<bool>; }
			set {ManagementObject["DataPduInOrder"] = value; }
		}
		public System.Nullable<bool> DataSequenceInOrder
		{
			get {return ManagementObject["DataSequenceInOrder"] as System.Nullable<bool>; }
			set {ManagementObject["DataSequenceInOrder"] = value; }
		}
		/// <summary>
		/// ErrorRecoveryLevel is returned as a raw byte, and this class applies no range check to
		/// it.
		/// </summary>
		public System.Nullable<byte> ErrorRecoveryLevel
		{
			get {return ManagementObject["ErrorRecoveryLevel"] as System.Nullable<byte>; }
			set {ManagementObject["ErrorRecoveryLevel"] = value; }
		}
		public System.Nullable<uint> FirstBurstLength
		{
			get {return ManagementObject["FirstBurstLength"] as System.Nullable<uint>; }
			set {ManagementObject["FirstBurstLength"] = value; }
		}
		public System.Nullable<bool> ImmediateData
		{
			get {return ManagementObject["ImmediateData"] as System.Nullable<bool>; }
			set {ManagementObject["ImmediateData"] = value; }
		}
		public System.Nullable<bool> InitialR2t
		{
			get {return ManagementObject["InitialR2t"] as System.Nullable<bool>; }
			set {ManagementObject["InitialR2t"] = value; }
		}
		public string InitiatoriSCSIName
		{
			get {return ManagementObject["InitiatoriSCSIName"] as string; }
			set {ManagementObject["InitiatoriSCSIName"] = value; }
		}
		/// <summary>
		/// ISID goes through the cimv2 byte-array helper, while ConnectionsList uses a direct
		/// object[] cast.
		/// </summary>
		public System.Nullable<byte>[] ISID
		{
			get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["ISID"]); }
			set {ManagementObject["ISID"] = value; }
		}
		public System.Nullable<uint> MaxBurstLength
		{
			get {return ManagementObject["MaxBurstLength"] as System.Nullable<uint>; }
			set {ManagementObject["MaxBurstLength"] = value; }
		}
		public System.Nullable<uint> MaxConnections
		{
			get {return ManagementObject["MaxConnections"] as System.Nullable<uint>; }
			set {ManagementObject["MaxConnections"] = value; }
		}
		public System.Nullable<uint> MaxOutstandingR2t
		{
			get {return ManagementObject["MaxOutstandingR2t"] as System.Nullable<uint>; }
			set {ManagementObject["MaxOutstandingR2t"] = value; }
		}
		public string TargetiSCSIName
		{
			get {return ManagementObject["TargetiSCSIName"] as string; }
			set {ManagementObject["TargetiSCSIName"] = value; }
		}
		public System.Nullable<uint> TSID
		{
			get {return ManagementObject["TSID"] as System.Nullable<uint>; }
			set {ManagementObject["TSID"] = value; }
		}
		public System.Nullable<byte> Type
		{
			get {return ManagementObject["Type"] as System.Nullable<byte>; }
			set {ManagementObject["Type"] = value; }
		}
		/// <summary>
		/// UniqueSessionId is a Nullable&lt;ulong&gt;, so it reads correctly only when the value is
		/// boxed as UInt64.
		/// </summary>
		public System.Nullable<ulong> UniqueSessionId
		{
			get {return ManagementObject["UniqueSessionId"] as System.Nullable<ulong>; }
			set {ManagementObject["UniqueSessionId"] = value; }
		}
		
		public ISCSI_SessionStaticInfo(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static System.Collections.Generic.IList<ISCSI_SessionStaticInfo>
		GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<ISCSI_SessionStaticInfo> ret = new System.Collections.Generic.List<ISCSI_SessionStaticInfo>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string query = @"select * from ISCSI_SessionStaticInfo";

			if(!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			
			System.Management.ObjectQuery oq = new System.Management.ObjectQuery(query);
			
			// This variant disposes the searcher and its result collection through using blocks
			// after copying each entry into a wrapper.
			using(System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, oq))
			{
				searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
				
				using(System.Management.ManagementObjectCollection results = searcher.Get())
				{
					foreach(System.Management.ManagementObject entry in results)
					{
						ret.Add(new ISCSI_SessionStaticInfo(entry));
					}
				}
			}
			
			return ret;
		} //Get entries
	};
	
	/// <summary>
	/// Wrapper exposing BandPreference as a raw uint alongside the common Active and InstanceName
	/// properties.
	/// </summary>
	public class INTEL_BAND_PREFERENCE_OID {
		public System.Management.ManagementObject ManagementObject
		{
			get; set;
		}
		public System.Nullable<bool> Active
		{
			get {return ManagementObject["Active"] as System.Nullable<bool>; }
			set {ManagementObject["Active"] = value; }
		}
		public System.Nullable<uint> BandPreference
		{
			get {return ManagementObject["BandPreference"] as System.Nullable<uint>; }
			set {ManagementObject["BandPreference"] = value; }
		}
		public string InstanceName
		{
			get {return ManagementObject["InstanceName"] as string; }
			set {ManagementObject["InstanceName"] = value; }
		}
		
		public INTEL_BAND_PREFERENCE_OID(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Same connect, query and wrap sequence, selecting INTEL_BAND_PREFERENCE_OID instances.
		/// </summary>
		public static System.Collections.Generic.IList<INTEL_BAND_PREFERENCE_OID>
		GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<INTEL_BAND_PREFERENCE_OID> ret = new System.Collections.Generic.List<INTEL_BAND_PREFERENCE_OID>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string query = @"select * from INTEL_BAND_PREFERENCE_OID";

			if(!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			
			System.Management.ObjectQuery oq = new System.Management.ObjectQuery(query);
			
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, oq);
			
			searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
			
			foreach(System.Management.ManagementObject entry in searcher.Get())
			{
				ret.Add(new INTEL_BAND_PREFERENCE_OID(entry));
			}
			
			return ret;
		} //Get entries
	};
	
	/// <summary>
	/// Portal wrapper with Address, Index, Port and SymbolicName. Port is exposed as a uint exactly
	/// as stored, and its range is not checked here.
	/// </summary>
	public class MSiSCSIInitiator_Portal {
		public System.Management.ManagementObject ManagementObject
		{
			get; set;
		}
		public string Address
		{
			get {return ManagementObject["Address"] as string; }
			set {ManagementObject["Address"] = value; }
		}
		public System.Nullable<uint> Index
		{
			get {return ManagementObject["Index"] as System.Nullable<uint>; }
			set {ManagementObject["Index"] = value; }
		}
		public System.Nullable<uint> Port
		{
			get {return ManagementObject["Port"] as System.Nullable<uint>; }
			set {ManagementObject["Port"] = value; }
		}
		public string SymbolicName
		{
			get {return ManagementObject["SymbolicName"] as string; }
			set {ManagementObject["SymbolicName"] = value; }
		}
		
		public MSiSCSIInitiator_Portal(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static System.Collections.Generic.IList<MSiSCSIInitiator_Portal>
		GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MSiSCSIInitiator_Portal> ret = new System.Collections.Generic.List<MSiSCSIInitiator_Portal>();
			
			// With the default computerName this connects to \\.\Root\WMI. A remote name changes
			// only the host part of the path.
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string query = @"select * from MSiSCSIInitiator_Portal";

			if(!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			
			System.Management.ObjectQuery oq = new System.Management.ObjectQuery(query);
			
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, oq);
			
			searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
			
			foreach(System.Management.ManagementObject entry in searcher.Get())
			{
				ret.Add(new MSiSCSIInitiator_Portal(entry));
			}
			
			return ret;
		} //Get entries
	};
	
	/// <summary>
	/// Besides two properties, this wrapper exposes six provider methods. They call InvokeMethod on
	/// the wrapped ManagementObject, so they act on whichever instance the wrapper was built
	/// around.
	/// </summary>
	public class MS_SM_EventControl {
		public System.Management.ManagementObject ManagementObject
		{
			get; set;
		}
		public System.Nullable<bool> Active
		{
			get {return ManagementObject["Active"] as System.Nullable<bool>; }
			set {ManagementObject["Active"] = value; }
		}
		public string InstanceName
		{
			get {return ManagementObject["InstanceName"] as string; }
			set {ManagementObject["InstanceName"] = value; }
		}
		
		public MS_SM_EventControl(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Same flow as the other classes, using the disposing variant of the searcher and result
		/// collection.
		/// </summary>
		public static System.Collections.Generic.IList<MS_SM_EventControl>
		GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MS_SM_EventControl> ret = new System.Collections.Generic.List<MS_SM_EventControl>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string query = @"select * from MS_SM_EventControl";

			if(!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			
			System.Management.ObjectQuery oq = new System.Management.ObjectQuery(query);
			
			using(System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, oq))
			{
				searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
				
				using(System.Management.ManagementObjectCollection results = searcher.Get())
				{
					foreach(System.Management.ManagementObject entry in results)
					{
						ret.Add(new MS_SM_EventControl(entry));
					}
				}
			}
			
			return ret;
		} //Get entries
		
		/// <summary>
		/// Fetches the method's input-parameter object, fills its four slots, invokes SM_AddTarget
		/// with null options and returns the HBAStatus output as a nullable uint.
		/// </summary>
		public System.Nullable<uint>
		SM_AddTarget(System.Nullable<uint> AllTargets, byte[] DiscoveredPortWWN, byte[] DomainPortWWN, byte[] HbaPortWWN)
		{
			// GetMethodParameters returns an object shaped by the class's method definition. The
			// assignments that follow must use names it defines, or the indexer throws.
			System.Management.ManagementBaseObject inp = ManagementObject.GetMethodParameters("SM_AddTarget");
			inp["AllTargets"] = AllTargets;
			inp["DiscoveredPortWWN"] = DiscoveredPortWWN;
			inp["DomainPortWWN"] = DomainPortWWN;
			inp["HbaPortWWN"] = HbaPortWWN;
			// InvokeMethod runs synchronously and returns the output-parameter object, from which
			// only HBAStatus is read.
			System.Management.ManagementBaseObject ret = ManagementObject.InvokeMethod("SM_AddTarget",inp,null);
			
			// A status boxed as UInt32 comes back as that value, and any other type reads as null.
			// If the output object has no HBAStatus, the indexer throws.
			return ret["HBAStatus"] as System.Nullable<uint>;
		} //SM_AddTarget
		/// <summary>
		/// Mirror of SM_AddTarget with the same four inputs and the same HBAStatus result, invoked
		/// under the SM_RemoveTarget name.
		/// </summary>
		public System.Nullable<uint>
		SM_RemoveTarget(System.Nullable<uint> AllTargets, byte[] DiscoveredPortWWN, byte[] DomainPortWWN, byte[] HbaPortWWN)
		{
			System.Management.ManagementBaseObject inp = ManagementObject.GetMethodParameters("SM_RemoveTarget");
			inp["AllTargets"] = AllTargets;
			inp["DiscoveredPortWWN"] = DiscoveredPortWWN;
			inp["DomainPortWWN"] = DomainPortWWN;
			inp["HbaPortWWN"] = HbaPortWWN;
			System.Management.ManagementBaseObject ret = ManagementObject.InvokeMethod("SM_RemoveTarget",inp,null);
			
			return ret["HBAStatus"] as System.Nullable<uint>;
		} //SM_RemoveTarget
		/// <summary>
		/// Sets two inputs, EventType and PortWWN. A null byte array is stored into the parameter
		/// object as null.
		/// </summary>
		public System.Nullable<uint>
		SM_AddPort(System.Nullable<uint> EventType, byte[] PortWWN)
		{
			System.Management.ManagementBaseObject inp = ManagementObject.GetMethodParameters("SM_AddPort");
			inp["EventType"] = EventType;
			inp["PortWWN"] = PortWWN;
			System.Management.ManagementBaseObject ret = ManagementObject.InvokeMethod("SM_AddPort",inp,null);
			
			return ret["HBAStatus"] as System.Nullable<uint>;
		} //SM_AddPort
		/// <summary>
		/// Counterpart of SM_AddPort with the same two inputs, invoked as SM_RemovePort.
		/// </summary>
		public System.Nullable<uint>
		SM_RemovePort(System.Nullable<uint> EventType, byte[] PortWWN)
		{
			System.Management.ManagementBaseObject inp = ManagementObject.GetMethodParameters("SM_RemovePort");
			inp["EventType"] = EventType;
			inp["PortWWN"] = PortWWN;
			System.Management.ManagementBaseObject ret = ManagementObject.InvokeMethod("SM_RemovePort",inp,null);
			
			return ret["HBAStatus"] as System.Nullable<uint>;
		} //SM_RemovePort
		/// <summary>
		/// Takes no arguments, but still fetches the input-parameter object and passes it to
		/// InvokeMethod before reading HBAStatus.
		/// </summary>
		public System.Nullable<uint>
		SM_AddLink()
		{
			System.Management.ManagementBaseObject inp = ManagementObject.GetMethodParameters("SM_AddLink");
			System.Management.ManagementBaseObject ret = ManagementObject.InvokeMethod("SM_AddLink",inp,null);
			
			return ret["HBAStatus"] as System.Nullable<uint>;
		} //SM_AddLink
		/// <summary>
		/// Same no-argument pattern as SM_AddLink, invoked under the SM_RemoveLink name.
		/// </summary>
		public System.Nullable<uint>
		SM_RemoveLink()
		{
			System.Management.ManagementBaseObject inp = ManagementObject.GetMethodParameters("SM_RemoveLink");
			System.Management.ManagementBaseObject ret = ManagementObject.InvokeMethod("SM_RemoveLink",inp,null);
			
			return ret["HBAStatus"] as System.Nullable<uint>;
		} //SM_RemoveLink
	};
	
	/// <summary>
	/// Wrapper exposing RoamAggressivenessLevel as a raw uint, with Active and InstanceName.
	/// </summary>
	public class INTEL_ROAM_AGGRESSIVENESS_OID {
		public System.Management.ManagementObject ManagementObject
		{
			get; set;
		}
		public System.Nullable<bool> Active
		{
			get {return ManagementObject["Active"] as System.Nullable<bool>; }
			set {ManagementObject["Active"] = value; }
		}
		public string InstanceName
		{
			get {return ManagementObject["InstanceName"] as string; }
			set {ManagementObject["InstanceName"] = value; }
		}
		public System.Nullable<uint> RoamAggressivenessLevel
		{
			get {return ManagementObject["RoamAggressivenessLevel"] as System.Nullable<uint>; }
			set {ManagementObject["RoamAggressivenessLevel"] = value; }
		}
		
		public INTEL_ROAM_AGGRESSIVENESS_OID(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Queries INTEL_ROAM_AGGRESSIVENESS_OID with the shared scope, filter and minute-based
		/// timeout handling.
		/// </summary>
		public static System.Collections.Generic.IList<INTEL_ROAM_AGGRESSIVENESS_OID>
		GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<INTEL_ROAM_AGGRESSIVENESS_OID> ret = new System.Collections.Generic.List<INTEL_ROAM_AGGRESSIVENESS_OID>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string query = @"select * from INTEL_ROAM_AGGRESSIVENESS_OID";

			if(!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			
			System.Management.ObjectQuery oq = new System.Management.ObjectQuery(query);
			
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, oq);
			
			searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
			
			foreach(System.Management.ManagementObject entry in searcher.Get())
			{
				ret.Add(new INTEL_ROAM_AGGRESSIVENESS_OID(entry));
			}
			
			return ret;
		} //Get entries
	};
	
	/// <summary>
	/// Connection wrapper pairing initiator and target addresses and ports. The CID byte array goes
	/// through the cimv2 helper, while the other fields use direct casts.
	/// </summary>
	public class MSiSCSIInitiator_ConnectionInformation {
		public System.Management.ManagementObject ManagementObject
		{
			get; set;
		}
		/// <summary>
		/// CID is converted by the helper on every read, so each access produces its own array.
		/// </summary>
		public System.Nullable<byte>[] CID
		{
			get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["CID"]); }
			set {ManagementObject["CID"] = value; }
		}
		public string ConnectionID
		{
			get {return ManagementObject["ConnectionID"] as string; }
			set {ManagementObject["ConnectionID"] = value; }
		}
		public string InitiatorAddress
		{
			get {return ManagementObject["InitiatorAddress"] as string; }
			set {ManagementObject["InitiatorAddress"] = value; }
		}
		public System.Nullable<uint> InitiatorPort
		{
			get {return ManagementObject["InitiatorPort"] as System.Nullable<uint>; }
			set {ManagementObject["InitiatorPort"] = value; }
		}
		public string TargetAddress
		{
			get {return ManagementObject["TargetAddress"] as string; }
			set {ManagementObject["TargetAddress"] = value; }
		}
		public System.Nullable<uint> TargetPort
		{
			get {return ManagementObject["TargetPort"] as System.Nullable<uint>; }
			set {ManagementObject["TargetPort"] = value; }
		}
		
		public MSiSCSIInitiator_ConnectionInformation(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Same flow as the other GetInstances methods, wrapping each
		/// MSiSCSIInitiator_ConnectionInformation result in query order.
		/// </summary>
		public static System.Collections.Generic.IList<MSiSCSIInitiator_ConnectionInformation>
		GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MSiSCSIInitiator_ConnectionInformation> ret = new System.Collections.Generic.List<MSiSCSIInitiator_ConnectionInformation>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string query = @"select * from MSiSCSIInitiator_ConnectionInformation";

			if(!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			
			System.Management.ObjectQuery oq = new System.Management.ObjectQuery(query);
			
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, oq);
			
			searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
			
			foreach(System.Management.ManagementObject entry in searcher.Get())
			{
				ret.Add(new MSiSCSIInitiator_ConnectionInformation(entry));
			}
			
			return ret;
		} //Get entries
	};
	
	/// <summary>
	/// Wrapper with no typed properties. Callers read any values through the ManagementObject
	/// indexer by property name.
	/// </summary>
	public class MSParallel {
		public System.Management.ManagementObject ManagementObject
		{
			get; set;
		}
		
		public MSParallel(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Same query flow as the other classes, selecting every MSParallel instance that matches
		/// the optional filter.
		/// </summary>
		public static System.Collections.Generic.IList<MSParallel>
		GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MSParallel> ret = new System.Collections.Generic.List<MSParallel>();
			
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string query = @"select * from MSParallel";

			if(!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			
			System.Management.ObjectQuery oq = new System.Management.ObjectQuery(query);
			
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, oq);
			
			searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
			
			foreach(System.Management.ManagementObject entry in searcher.Get())
			{
				ret.Add(new MSParallel(entry));
			}
			
			return ret;
		} //Get entries
	};
}
