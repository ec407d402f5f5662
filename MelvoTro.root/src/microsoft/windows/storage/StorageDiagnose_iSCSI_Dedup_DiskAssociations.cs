/*
 * Wraps instances of WMI classes in the Root\Microsoft\Windows\Storage namespace so callers can
 * list them and read or write their properties through typed members. Each wrapper holds one
 * ManagementObject. Most properties index that object by property name and cast the raw value to a
 * string, nullable number, bool or array; two parse a DMTF datetime string, and OperationalStatus
 * goes through a conversion helper. Each static GetInstances connects to the namespace on the
 * chosen machine, runs one WQL select over its class with an optional where clause, and wraps
 * every returned object in a list. Property setters change only that local object, while
 * SetNodeAddress invokes a provider method at once and wraps its output parameters.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
	/// <summary>
	/// Typed view of one diagnostic result instance. All state lives in ManagementObject, so the
	/// wrapper holds no fields of its own to keep in sync.
	/// </summary>
	public class MSFT_StorageDiagnoseResult
	{
		/// <summary>
		/// The instance every property below reads and writes. Replacing it re-points all
		/// properties at once, because no values are cached in the wrapper.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }
		public System.Nullable<System.DateTime> EventTime
		{
			get
			{
				// The null check keeps an unset EventTime from reaching the converter, so the
				// getter returns null instead. A present value is taken as a DMTF datetime string
				// and parsed by ManagementDateTimeConverter.
				if(ManagementObject["EventTime"] != null) { return new System.Nullable<System.DateTime>(System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["EventTime"] as string)); }
				return default(System.Nullable<System.DateTime>);
			}
			set
			{
				// Only the local copy is changed. No Put is called anywhere in this class, so the
				// provider does not see the new value through this wrapper.
				ManagementObject["EventTime"] = value;
			}
		}
		public string FaultId
		{
			get
			{
				// The as-cast yields null both when the property is unset and when its value is
				// not a string, so null alone does not say which case occurred.
				return ManagementObject["FaultId"] as string;
			}
			set
			{
				ManagementObject["FaultId"] = value;
			}
		}
		public string FaultingObject
		{
			get
			{
				return ManagementObject["FaultingObject"] as string;
			}
			set
			{
				ManagementObject["FaultingObject"] = value;
			}
		}
		public string FaultingObjectDescription
		{
			get
			{
				return ManagementObject["FaultingObjectDescription"] as string;
			}
			set
			{
				ManagementObject["FaultingObjectDescription"] = value;
			}
		}
		public string FaultingObjectLocation
		{
			get
			{
				return ManagementObject["FaultingObjectLocation"] as string;
			}
			set
			{
				ManagementObject["FaultingObjectLocation"] = value;
			}
		}
		public string FaultType
		{
			get
			{
				return ManagementObject["FaultType"] as string;
			}
			set
			{
				ManagementObject["FaultType"] = value;
			}
		}
		public System.Nullable<uint> PerceivedSeverity
		{
			get
			{
				// An as-cast to uint? unboxes only a value boxed as uint. An unset property and a
				// value boxed as any other numeric type both come back as null.
				return ManagementObject["PerceivedSeverity"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["PerceivedSeverity"] = value;
			}
		}
		public string Reason
		{
			get
			{
				return ManagementObject["Reason"] as string;
			}
			set
			{
				ManagementObject["Reason"] = value;
			}
		}
		public string[] RecommendedActions
		{
			get
			{
				// Yields null when the property is unset or does not hold a string array. To
				// change the list, assign a whole array through the setter.
				return ManagementObject["RecommendedActions"] as string[];
			}
			set
			{
				ManagementObject["RecommendedActions"] = value;
			}
		}
		/// <summary>
		/// The instance is stored without any check. Passing null defers the failure to the first
		/// property access, which then throws a NullReferenceException.
		/// </summary>
		public MSFT_StorageDiagnoseResult(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns every instance of the class on computerName, optionally narrowed by filter. With
		/// the defaults, "." targets the local machine, an empty filter selects all, and
		/// connectTimeout counts minutes.
		/// </summary>
		public static System.Collections.Generic.IList<MSFT_StorageDiagnoseResult> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MSFT_StorageDiagnoseResult> result = new System.Collections.Generic.List<MSFT_StorageDiagnoseResult>();
			// The scope path is built as two backslashes, the machine name, then the namespace.
			// With the default "." this gives \\.\Root\Microsoft\Windows\Storage, and with a
			// machine named srv1 it gives \\srv1\Root\Microsoft\Windows\Storage.
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			// Connecting before the query is built makes an unreachable machine or a missing
			// namespace throw here rather than during enumeration.
			scope.Connect();
			string objectQuery = @"select * from MSFT_StorageDiagnoseResult";
			// Null and empty filters both leave the query unrestricted. Any other text is appended
			// as is: filter FaultType = 'x' gives select * from MSFT_StorageDiagnoseResult where
			// FaultType = 'x'.
			if(!string.IsNullOrEmpty(filter))
			{
				objectQuery += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(objectQuery);
			using(System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
			{
				// TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so
				// the default 20 allows the query twenty minutes. The limit applies to this
				// searcher, not to the Connect call above.
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				// The collection and the searcher are disposed when their using blocks end. The
				// wrappers added to the list keep their own references to the enumerated objects.
				using(System.Management.ManagementObjectCollection collection = searcher.Get())
				{
					foreach(System.Management.ManagementObject mObj in collection)
					{
						result.Add(new MSFT_StorageDiagnoseResult(mObj));
					}
				}
			}
			// When nothing matches, the result is an empty list, not null.
			return result;
		}
	}
}
namespace MelvoTro.root.microsoft.windows.storage
{
	/// <summary>
	/// Typed view of one iSCSI connection record, with an address and a port number for the
	/// initiator end and for the target end.
	/// </summary>
	public class MSFT_iSCSIConnection
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public string ConnectionIdentifier
		{
			get
			{
				return ManagementObject["ConnectionIdentifier"] as string;
			}
			set
			{
				ManagementObject["ConnectionIdentifier"] = value;
			}
		}
		public string InitiatorAddress
		{
			get
			{
				return ManagementObject["InitiatorAddress"] as string;
			}
			set
			{
				ManagementObject["InitiatorAddress"] = value;
			}
		}
		public System.Nullable<uint> InitiatorPortNumber
		{
			get
			{
				// This is null when the property is unset or its value is not boxed as uint, so a
				// zero port and a missing port stay distinguishable.
				return ManagementObject["InitiatorPortNumber"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["InitiatorPortNumber"] = value;
			}
		}
		public string TargetAddress
		{
			get
			{
				return ManagementObject["TargetAddress"] as string;
			}
			set
			{
				ManagementObject["TargetAddress"] = value;
			}
		}
		public System.Nullable<uint> TargetPortNumber
		{
			get
			{
				return ManagementObject["TargetPortNumber"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["TargetPortNumber"] = value;
			}
		}
		public MSFT_iSCSIConnection(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Follows the same connect, build, search and wrap steps as
		/// MSFT_StorageDiagnoseResult.GetInstances, against MSFT_iSCSIConnection. A new scope is
		/// connected on every call, so each call pays the connection cost again.
		/// </summary>
		public static System.Collections.Generic.IList<MSFT_iSCSIConnection> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MSFT_iSCSIConnection> result = new System.Collections.Generic.List<MSFT_iSCSIConnection>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string objectQuery = @"select * from MSFT_iSCSIConnection";
			if(!string.IsNullOrEmpty(filter))
			{
				// A filter such as TargetPortNumber = 3260 turns the query into select * from
				// MSFT_iSCSIConnection where TargetPortNumber = 3260.
				objectQuery += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(objectQuery);
			using(System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using(System.Management.ManagementObjectCollection collection = searcher.Get())
				{
					foreach(System.Management.ManagementObject mObj in collection)
					{
						result.Add(new MSFT_iSCSIConnection(mObj));
					}
				}
			}
			return result;
		}
	}
}
namespace MelvoTro.root.microsoft.windows.storage
{
	/// <summary>
	/// Typed view of one deduplication statistics instance. Counts and sizes are exposed as ulong?
	/// and the two rates as uint?, with no unit conversion applied here.
	/// </summary>
	public class MSFT_DedupProperties
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public System.Nullable<ulong> InPolicyFilesCount
		{
			get
			{
				return ManagementObject["InPolicyFilesCount"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["InPolicyFilesCount"] = value;
			}
		}
		public System.Nullable<ulong> InPolicyFilesSize
		{
			get
			{
				return ManagementObject["InPolicyFilesSize"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["InPolicyFilesSize"] = value;
			}
		}
		public System.Nullable<ulong> OptimizedFilesCount
		{
			get
			{
				return ManagementObject["OptimizedFilesCount"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["OptimizedFilesCount"] = value;
			}
		}
		public System.Nullable<uint> OptimizedFilesSavingsRate
		{
			get
			{
				// Read with an as-cast to uint?, so a value boxed as any other integer type reads
				// as null, just like an unset property.
				return ManagementObject["OptimizedFilesSavingsRate"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["OptimizedFilesSavingsRate"] = value;
			}
		}
		public System.Nullable<ulong> OptimizedFilesSize
		{
			get
			{
				return ManagementObject["OptimizedFilesSize"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["OptimizedFilesSize"] = value;
			}
		}
		public System.Nullable<uint> SavingsRate
		{
			get
			{
				return ManagementObject["SavingsRate"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["SavingsRate"] = value;
			}
		}
		public System.Nullable<ulong> SavingsSize
		{
			get
			{
				// The ulong? cast matches only a boxed ulong. Any other boxed type reads as null.
				return ManagementObject["SavingsSize"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["SavingsSize"] = value;
			}
		}
		public System.Nullable<ulong> UnoptimizedSize
		{
			get
			{
				return ManagementObject["UnoptimizedSize"] as System.Nullable<ulong>;
			}
			set
			{
				ManagementObject["UnoptimizedSize"] = value;
			}
		}
		public MSFT_DedupProperties(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Uses the same query flow as the classes above. For example, filter SavingsRate &gt; 50
		/// produces select * from MSFT_DedupProperties where SavingsRate &gt; 50, and every
		/// matching instance is wrapped in order of enumeration.
		/// </summary>
		public static System.Collections.Generic.IList<MSFT_DedupProperties> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MSFT_DedupProperties> result = new System.Collections.Generic.List<MSFT_DedupProperties>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string objectQuery = @"select * from MSFT_DedupProperties";
			if(!string.IsNullOrEmpty(filter))
			{
				objectQuery += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(objectQuery);
			using(System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using(System.Management.ManagementObjectCollection collection = searcher.Get())
				{
					foreach(System.Management.ManagementObject mObj in collection)
					{
						result.Add(new MSFT_DedupProperties(mObj));
					}
				}
			}
			return result;
		}
	}
}
namespace MelvoTro.root.microsoft.windows.storage
{
	/// <summary>
	/// Association wrapper linking an iSCSI target to an iSCSI session. Each string property is
	/// read as text, which for a WMI reference property is the object path of the referenced
	/// instance.
	/// </summary>
	public class MSFT_iSCSITargetToiSCSISession
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public string iSCSISession
		{
			get
			{
				return ManagementObject["iSCSISession"] as string;
			}
			set
			{
				ManagementObject["iSCSISession"] = value;
			}
		}
		public string iSCSITarget
		{
			get
			{
				return ManagementObject["iSCSITarget"] as string;
			}
			set
			{
				ManagementObject["iSCSITarget"] = value;
			}
		}
		public MSFT_iSCSITargetToiSCSISession(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns one wrapper per association instance. To reach the objects at either end, the
		/// caller must resolve the returned path strings separately.
		/// </summary>
		public static System.Collections.Generic.IList<MSFT_iSCSITargetToiSCSISession> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MSFT_iSCSITargetToiSCSISession> result = new System.Collections.Generic.List<MSFT_iSCSITargetToiSCSISession>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string objectQuery = @"select * from MSFT_iSCSITargetToiSCSISession";
			if(!string.IsNullOrEmpty(filter))
			{
				objectQuery += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(objectQuery);
			using(System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using(System.Management.ManagementObjectCollection collection = searcher.Get())
				{
					foreach(System.Management.ManagementObject mObj in collection)
					{
						result.Add(new MSFT_iSCSITargetToiSCSISession(mObj));
					}
				}
			}
			return result;
		}
	}
}
namespace MelvoTro.root.microsoft.windows.storage
{
	/// <summary>
	/// Typed view of one initiator port. Besides the usual property accessors and GetInstances, it
	/// exposes the SetNodeAddress provider method.
	/// </summary>
	public class MSFT_InitiatorPort
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public string[] AlternateNodeAddress
		{
			get
			{
				// Yields null when the property is unset or is not a string array. The alternate
				// address arrays are read independently of NodeAddress and PortAddress.
				return ManagementObject["AlternateNodeAddress"] as string[];
			}
			set
			{
				ManagementObject["AlternateNodeAddress"] = value;
			}
		}
		public string[] AlternatePortAddress
		{
			get
			{
				return ManagementObject["AlternatePortAddress"] as string[];
			}
			set
			{
				ManagementObject["AlternatePortAddress"] = value;
			}
		}
		public System.Nullable<uint> ConnectionType
		{
			get
			{
				return ManagementObject["ConnectionType"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["ConnectionType"] = value;
			}
		}
		public string InstanceName
		{
			get
			{
				return ManagementObject["InstanceName"] as string;
			}
			set
			{
				ManagementObject["InstanceName"] = value;
			}
		}
		public string NodeAddress
		{
			get
			{
				return ManagementObject["NodeAddress"] as string;
			}
			set
			{
				ManagementObject["NodeAddress"] = value;
			}
		}
		public string ObjectId
		{
			get
			{
				return ManagementObject["ObjectId"] as string;
			}
			set
			{
				ManagementObject["ObjectId"] = value;
			}
		}
		public System.Nullable<uint>[] OperationalStatus
		{
			get
			{
				// Unlike the other getters, this one passes the raw value to
				// MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray instead of using a
				// plain as-cast. The element types and null handling therefore come from that
				// helper.
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["OperationalStatus"]);
			}
			set
			{
				// Assigns the array to the local copy only. As with every setter here, nothing is
				// sent to the provider.
				ManagementObject["OperationalStatus"] = value;
			}
		}
		public string OtherConnectionTypeDescription
		{
			get
			{
				return ManagementObject["OtherConnectionTypeDescription"] as string;
			}
			set
			{
				ManagementObject["OtherConnectionTypeDescription"] = value;
			}
		}
		public string PortAddress
		{
			get
			{
				return ManagementObject["PortAddress"] as string;
			}
			set
			{
				ManagementObject["PortAddress"] = value;
			}
		}
		public System.Nullable<uint> PortType
		{
			get
			{
				return ManagementObject["PortType"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["PortType"] = value;
			}
		}
		public MSFT_InitiatorPort(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Queries MSFT_InitiatorPort with the same connect and search steps as the other wrappers.
		/// The returned instances carry WMI paths, which SetNodeAddress needs in order to invoke a
		/// method on them.
		/// </summary>
		public static System.Collections.Generic.IList<MSFT_InitiatorPort> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MSFT_InitiatorPort> result = new System.Collections.Generic.List<MSFT_InitiatorPort>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string objectQuery = @"select * from MSFT_InitiatorPort";
			if(!string.IsNullOrEmpty(filter))
			{
				objectQuery += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(objectQuery);
			using(System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using(System.Management.ManagementObjectCollection collection = searcher.Get())
				{
					foreach(System.Management.ManagementObject mObj in collection)
					{
						result.Add(new MSFT_InitiatorPort(mObj));
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Unlike the property setters, this reaches the provider immediately. It fetches the
		/// input-parameter object, fills NodeAddress, invokes the method on this instance with
		/// default options (null), and wraps the output parameters.
		/// </summary>
		public MSFT_InitiatorPort_SetNodeAddressReturnValue SetNodeAddress(string NodeAddress)
		{
			// The parameter object comes from the method's declared inputs. The name assigned on
			// the next line must therefore match a declared parameter exactly.
			System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SetNodeAddress");
			methodParams["NodeAddress"] = NodeAddress;
			return new MSFT_InitiatorPort_SetNodeAddressReturnValue(ManagementObject.InvokeMethod("SetNodeAddress", methodParams, null));
		}
		/// <summary>
		/// Typed view of the output parameters returned by SetNodeAddress. It wraps a
		/// ManagementBaseObject, not a ManagementObject, because method outputs have no instance
		/// path.
		/// </summary>
		public class MSFT_InitiatorPort_SetNodeAddressReturnValue
		{
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
			public MSFT_StorageExtendedStatus ExtendedStatus
			{
				get
				{
					return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set
				{
					ManagementBaseObject["ExtendedStatus"] = value;
				}
			}
			public System.Nullable<uint> ReturnValue
			{
				get
				{
					// This is null if the output lacks ReturnValue or its value is not boxed as
					// uint. Callers should check HasValue before treating it as a status code.
					return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
				}
				set
				{
					ManagementBaseObject["ReturnValue"] = value;
				}
			}
			public MSFT_InitiatorPort_SetNodeAddressReturnValue(System.Management.ManagementBaseObject obj)
			{
				ManagementBaseObject = obj;
			}
		}
	}
}
namespace MelvoTro.root.microsoft.windows.storage
{
	/// <summary>
	/// Association wrapper linking a virtual disk to a physical disk. Both properties are read as
	/// the object path text of the referenced instances.
	/// </summary>
	public class MSFT_VirtualDiskToPhysicalDisk
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public string PhysicalDisk
		{
			get
			{
				return ManagementObject["PhysicalDisk"] as string;
			}
			set
			{
				ManagementObject["PhysicalDisk"] = value;
			}
		}
		public string VirtualDisk
		{
			get
			{
				return ManagementObject["VirtualDisk"] as string;
			}
			set
			{
				ManagementObject["VirtualDisk"] = value;
			}
		}
		public MSFT_VirtualDiskToPhysicalDisk(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// One wrapper is produced per association instance. If a virtual disk spans several
		/// physical disks, it appears in several results with the same VirtualDisk path.
		/// </summary>
		public static System.Collections.Generic.IList<MSFT_VirtualDiskToPhysicalDisk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MSFT_VirtualDiskToPhysicalDisk> result = new System.Collections.Generic.List<MSFT_VirtualDiskToPhysicalDisk>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string objectQuery = @"select * from MSFT_VirtualDiskToPhysicalDisk";
			if(!string.IsNullOrEmpty(filter))
			{
				objectQuery += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(objectQuery);
			using(System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using(System.Management.ManagementObjectCollection collection = searcher.Get())
				{
					foreach(System.Management.ManagementObject mObj in collection)
					{
						result.Add(new MSFT_VirtualDiskToPhysicalDisk(mObj));
					}
				}
			}
			return result;
		}
	}
}
namespace MelvoTro.root.microsoft.windows.storage
{
	/// <summary>
	/// Association wrapper linking a masking set to an initiator id. Both ends are exposed only as
	/// path strings.
	/// </summary>
	public class MSFT_MaskingSetToInitiatorId
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public string InitiatorId
		{
			get
			{
				return ManagementObject["InitiatorId"] as string;
			}
			set
			{
				ManagementObject["InitiatorId"] = value;
			}
		}
		public string MaskingSet
		{
			get
			{
				return ManagementObject["MaskingSet"] as string;
			}
			set
			{
				ManagementObject["MaskingSet"] = value;
			}
		}
		public MSFT_MaskingSetToInitiatorId(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Same flow as the other GetInstances methods, against MSFT_MaskingSetToInitiatorId. An
		/// empty list means no associations were returned from the chosen machine.
		/// </summary>
		public static System.Collections.Generic.IList<MSFT_MaskingSetToInitiatorId> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MSFT_MaskingSetToInitiatorId> result = new System.Collections.Generic.List<MSFT_MaskingSetToInitiatorId>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string objectQuery = @"select * from MSFT_MaskingSetToInitiatorId";
			if(!string.IsNullOrEmpty(filter))
			{
				objectQuery += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(objectQuery);
			using(System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using(System.Management.ManagementObjectCollection collection = searcher.Get())
				{
					foreach(System.Management.ManagementObject mObj in collection)
					{
						result.Add(new MSFT_MaskingSetToInitiatorId(mObj));
					}
				}
			}
			return result;
		}
	}
}
namespace MelvoTro.root.microsoft.windows.storage
{
	/// <summary>
	/// Association wrapper linking a storage pool to a volume. Neither end is resolved into an
	/// object; each is kept as path text.
	/// </summary>
	public class MSFT_StoragePoolToVolume
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public string StoragePool
		{
			get
			{
				return ManagementObject["StoragePool"] as string;
			}
			set
			{
				ManagementObject["StoragePool"] = value;
			}
		}
		public string Volume
		{
			get
			{
				return ManagementObject["Volume"] as string;
			}
			set
			{
				ManagementObject["Volume"] = value;
			}
		}
		public MSFT_StoragePoolToVolume(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// The filter text is appended after where as is, so any conditions on the StoragePool or
		/// Volume references must be written in WQL form by the caller.
		/// </summary>
		public static System.Collections.Generic.IList<MSFT_StoragePoolToVolume> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MSFT_StoragePoolToVolume> result = new System.Collections.Generic.List<MSFT_StoragePoolToVolume>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string objectQuery = @"select * from MSFT_StoragePoolToVolume";
			if(!string.IsNullOrEmpty(filter))
			{
				objectQuery += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(objectQuery);
			using(System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using(System.Management.ManagementObjectCollection collection = searcher.Get())
				{
					foreach(System.Management.ManagementObject mObj in collection)
					{
						result.Add(new MSFT_StoragePoolToVolume(mObj));
					}
				}
			}
			return result;
		}
	}
}
namespace MelvoTro.root.microsoft.windows.storage
{
	/// <summary>
	/// Association wrapper linking an iSCSI session to a disk, read as two path strings.
	/// </summary>
	public class MSFT_iSCSISessionToDisk
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public string Disk
		{
			get
			{
				return ManagementObject["Disk"] as string;
			}
			set
			{
				ManagementObject["Disk"] = value;
			}
		}
		public string iSCSISession
		{
			get
			{
				return ManagementObject["iSCSISession"] as string;
			}
			set
			{
				ManagementObject["iSCSISession"] = value;
			}
		}
		public MSFT_iSCSISessionToDisk(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Each call opens its own scope and searcher, disposes them before returning, and yields a
		/// fresh list of wrappers.
		/// </summary>
		public static System.Collections.Generic.IList<MSFT_iSCSISessionToDisk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MSFT_iSCSISessionToDisk> result = new System.Collections.Generic.List<MSFT_iSCSISessionToDisk>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string objectQuery = @"select * from MSFT_iSCSISessionToDisk";
			if(!string.IsNullOrEmpty(filter))
			{
				objectQuery += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(objectQuery);
			using(System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using(System.Management.ManagementObjectCollection collection = searcher.Get())
				{
					foreach(System.Management.ManagementObject mObj in collection)
					{
						result.Add(new MSFT_iSCSISessionToDisk(mObj));
					}
				}
			}
			return result;
		}
	}
}
namespace MelvoTro.root.microsoft.windows.storage
{
	/// <summary>
	/// Association wrapper linking a disk to a partition. Each partition link is a separate
	/// instance, so a disk with three partitions yields three wrappers sharing one Disk path.
	/// </summary>
	public class MSFT_DiskToPartition
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public string Disk
		{
			get
			{
				return ManagementObject["Disk"] as string;
			}
			set
			{
				ManagementObject["Disk"] = value;
			}
		}
		public string Partition
		{
			get
			{
				return ManagementObject["Partition"] as string;
			}
			set
			{
				ManagementObject["Partition"] = value;
			}
		}
		public MSFT_DiskToPartition(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Follows the shared pattern: connect, select from MSFT_DiskToPartition with an optional
		/// where clause, then wrap each result.
		/// </summary>
		public static System.Collections.Generic.IList<MSFT_DiskToPartition> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MSFT_DiskToPartition> result = new System.Collections.Generic.List<MSFT_DiskToPartition>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string objectQuery = @"select * from MSFT_DiskToPartition";
			if(!string.IsNullOrEmpty(filter))
			{
				objectQuery += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(objectQuery);
			using(System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using(System.Management.ManagementObjectCollection collection = searcher.Get())
				{
					foreach(System.Management.ManagementObject mObj in collection)
					{
						result.Add(new MSFT_DiskToPartition(mObj));
					}
				}
			}
			return result;
		}
	}
}
namespace MelvoTro.root.microsoft.windows.storage
{
	/// <summary>
	/// Association wrapper linking a storage subsystem to a volume. Both ends are kept as path
	/// strings.
	/// </summary>
	public class MSFT_StorageSubSystemToVolume
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public string StorageSubSystem
		{
			get
			{
				return ManagementObject["StorageSubSystem"] as string;
			}
			set
			{
				ManagementObject["StorageSubSystem"] = value;
			}
		}
		public string Volume
		{
			get
			{
				return ManagementObject["Volume"] as string;
			}
			set
			{
				ManagementObject["Volume"] = value;
			}
		}
		public MSFT_StorageSubSystemToVolume(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Same connect, query and wrap sequence as the other wrappers. The connectTimeout argument
		/// again counts minutes for the search.
		/// </summary>
		public static System.Collections.Generic.IList<MSFT_StorageSubSystemToVolume> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MSFT_StorageSubSystemToVolume> result = new System.Collections.Generic.List<MSFT_StorageSubSystemToVolume>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string objectQuery = @"select * from MSFT_StorageSubSystemToVolume";
			if(!string.IsNullOrEmpty(filter))
			{
				objectQuery += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(objectQuery);
			using(System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using(System.Management.ManagementObjectCollection collection = searcher.Get())
				{
					foreach(System.Management.ManagementObject mObj in collection)
					{
						result.Add(new MSFT_StorageSubSystemToVolume(mObj));
					}
				}
			}
			return result;
		}
	}
}
namespace MelvoTro.root.microsoft.windows.storage
{
	/// <summary>
	/// Typed view of one synchronization relationship instance. Most of its state is exposed as
	/// uint? values, plus one bool? flag and one DMTF datetime.
	/// </summary>
	public class MSFT_Synchronized
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public System.Nullable<uint> CopyMethodology
		{
			get
			{
				return ManagementObject["CopyMethodology"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["CopyMethodology"] = value;
			}
		}
		public System.Nullable<uint> CopyPriority
		{
			get
			{
				return ManagementObject["CopyPriority"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["CopyPriority"] = value;
			}
		}
		public System.Nullable<uint> CopyState
		{
			get
			{
				return ManagementObject["CopyState"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["CopyState"] = value;
			}
		}
		public System.Nullable<uint> CopyType
		{
			get
			{
				return ManagementObject["CopyType"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["CopyType"] = value;
			}
		}
		public System.Nullable<uint> PercentSynced
		{
			get
			{
				// Read with an as-cast to uint?, so the getter returns null when the value is
				// unset or is not boxed as uint. No range check is applied here.
				return ManagementObject["PercentSynced"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["PercentSynced"] = value;
			}
		}
		public System.Nullable<uint> ProgressStatus
		{
			get
			{
				return ManagementObject["ProgressStatus"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["ProgressStatus"] = value;
			}
		}
		public System.Nullable<uint> RecoveryPointObjective
		{
			get
			{
				return ManagementObject["RecoveryPointObjective"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["RecoveryPointObjective"] = value;
			}
		}
		public System.Nullable<uint> ReplicaType
		{
			get
			{
				return ManagementObject["ReplicaType"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["ReplicaType"] = value;
			}
		}
		public System.Nullable<uint> RequestedCopyState
		{
			get
			{
				return ManagementObject["RequestedCopyState"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["RequestedCopyState"] = value;
			}
		}
		public System.Nullable<bool> SyncMaintained
		{
			get
			{
				// A bool? as-cast returns the boxed flag, or null when the property is unset or
				// holds a non-bool value.
				return ManagementObject["SyncMaintained"] as System.Nullable<bool>;
			}
			set
			{
				ManagementObject["SyncMaintained"] = value;
			}
		}
		public System.Nullable<uint> SyncMode
		{
			get
			{
				return ManagementObject["SyncMode"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["SyncMode"] = value;
			}
		}
		public System.Nullable<uint> SyncState
		{
			get
			{
				return ManagementObject["SyncState"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["SyncState"] = value;
			}
		}
		public System.Nullable<System.DateTime> SyncTime
		{
			get
			{
				// Uses the same guard as EventTime. An unset SyncTime returns null without calling
				// the converter, and a present value is parsed as a DMTF datetime string.
				if(ManagementObject["SyncTime"] != null) { return new System.Nullable<System.DateTime>(System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["SyncTime"] as string)); }
				return default(System.Nullable<System.DateTime>);
			}
			set
			{
				// Assigns the nullable DateTime to the local copy only, without converting it back
				// to DMTF text.
				ManagementObject["SyncTime"] = value;
			}
		}
		public System.Nullable<uint> SyncType
		{
			get
			{
				return ManagementObject["SyncType"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["SyncType"] = value;
			}
		}
		public MSFT_Synchronized(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns every MSFT_Synchronized instance, optionally filtered. For example, filter
		/// CopyType = 2 gives select * from MSFT_Synchronized where CopyType = 2, and each match is
		/// wrapped in a new MSFT_Synchronized.
		/// </summary>
		public static System.Collections.Generic.IList<MSFT_Synchronized> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			System.Collections.Generic.List<MSFT_Synchronized> result = new System.Collections.Generic.List<MSFT_Synchronized>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string objectQuery = @"select * from MSFT_Synchronized";
			if(!string.IsNullOrEmpty(filter))
			{
				objectQuery += @" where " + filter;
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(objectQuery);
			using(System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using(System.Management.ManagementObjectCollection collection = searcher.Get())
				{
					foreach(System.Management.ManagementObject mObj in collection)
					{
						result.Add(new MSFT_Synchronized(mObj));
					}
				}
			}
			return result;
		}
	}
}
