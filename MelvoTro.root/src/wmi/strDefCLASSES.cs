/*
 * Wraps instances of several WMI classes in the Root\WMI namespace as typed C# objects. Each class
 * holds one ManagementObject and exposes its properties through accessors that index that object
 * by property name. Getters cast with as, so a missing, null or differently boxed value comes back
 * as null instead of throwing. Each class has a static GetInstances that opens its own
 * ManagementScope on the given computer and runs a select * WQL query for its class, with an
 * optional where clause. It then wraps every returned object in a new instance of that class, and
 * the classes share no state.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
	// WMI classes
	 
	public class KernelIdleStates 
	 {               
		/// <summary>
		/// The wrapped WMI instance, and the only store behind every accessor in this class. It
		/// must be non-null before any property is read or written, or a NullReferenceException
		/// follows.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }
		 
		/// <summary>
		/// Reading through as bool? gives null when the property is absent, null, or boxed as
		/// another type. Callers should therefore treat null as unknown, not as false.
		/// </summary>
		public bool? Active {
			get { return ManagementObject["Active"] as bool?; }
			// Assigning changes the value on the in-memory ManagementObject only. Sending it back
			// to WMI needs a separate Put call on that object.
			set { ManagementObject["Active"] = value; }
		 } 
		 
		public uint? Count {
			get { return ManagementObject["Count"] as uint?; }
			set { ManagementObject["Count"] = value; }
		 } 
		 
		public string InstanceName {
			get { return ManagementObject["InstanceName"] as string; }
			set { ManagementObject["InstanceName"] = value; }
		 } 
		 
		public uint? OldState {
			get { return ManagementObject["OldState"] as uint?; }
			set { ManagementObject["OldState"] = value; }
		 } 
		 
		/// <summary>
		/// Array-valued properties come back as object[], with no per-element conversion. A value
		/// that is not an object array reads as null.
		/// </summary>
		public object[] State {
			get { return ManagementObject["State"] as object[]; }
			set { ManagementObject["State"] = value; }
		 } 
		 
		/// <summary>
		/// Typed ulong? while the neighbouring counters are uint?. The as cast does not widen, so a
		/// value boxed as uint here would read as null.
		/// </summary>
		public ulong? TargetProcessors {
			get { return ManagementObject["TargetProcessors"] as ulong?; }
			set { ManagementObject["TargetProcessors"] = value; }
		 } 
		 
		public uint? TargetState {
			get { return ManagementObject["TargetState"] as uint?; }
			set { ManagementObject["TargetState"] = value; }
		 } 
		 
		public uint? Type {
			get { return ManagementObject["Type"] as uint?; }
			set { ManagementObject["Type"] = value; }
		 } 
		 
		/// <summary>
		/// Stores the object as given, with no null check and no check that it is a
		/// KernelIdleStates instance.
		/// </summary>
		public KernelIdleStates(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Defaults target the local machine (".") with no filter. It returns an empty list when
		/// nothing matches, while connection and query errors surface as exceptions from
		/// System.Management rather than as an empty result.
		/// </summary>
		public static IList<KernelIdleStates> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<KernelIdleStates> results = new List<KernelIdleStates>();			
			// Builds the path \\<computer>\Root\WMI. For example, computerName "SRV01" gives
			// \\SRV01\Root\WMI, and "." gives \\.\Root\WMI.
			ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
			// Connects explicitly before building the query, so an unreachable host or namespace
			// fails here before any searcher is created.
			scope.Connect();

			var queryString = "select * from KernelIdleStates";
			// The filter is appended verbatim as a WQL condition. For example, filter "Active =
			// TRUE" yields "select * from KernelIdleStates where Active = TRUE", while null or
			// empty skips the where clause.
			if (!string.IsNullOrEmpty(filter))
					queryString += " where " + filter;                    
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				// TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so
				// the default 20 gives a 20-minute search timeout, not 20 seconds. It is set after
				// Connect, so it only bounds the query.
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				// Disposing the collection releases its enumeration resources once all results
				// have been wrapped into the list.
				using (ManagementObjectCollection collection = searcher.Get())
				{
					// One wrapper per returned object, in the order WMI enumerates them.
					foreach (ManagementObject queryObj in collection)
					{
						results.Add(new KernelIdleStates(queryObj));
					}
				}
			}
			
			return results;			 
		 }
	}			
	 
	/// <summary>
	/// Same wrapper pattern as KernelIdleStates, over four numeric properties and no Active or
	/// InstanceName.
	/// </summary>
	public class IdleStateBucketEx 
	 {               
		public ManagementObject ManagementObject { get; set; }
		 
		public uint? Count {
			get { return ManagementObject["Count"] as uint?; }
			set { ManagementObject["Count"] = value; }
		 } 
		 
		public uint? MaxTimeUs {
			get { return ManagementObject["MaxTimeUs"] as uint?; }
			set { ManagementObject["MaxTimeUs"] = value; }
		 } 
		 
		public uint? MinTimeUs {
			get { return ManagementObject["MinTimeUs"] as uint?; }
			set { ManagementObject["MinTimeUs"] = value; }
		 } 
		 
		/// <summary>
		/// Typed ulong? while the other three are uint?. Each cast must match the boxed type WMI
		/// supplies exactly, or that getter returns null.
		/// </summary>
		public ulong? TotalTimeUs {
			get { return ManagementObject["TotalTimeUs"] as ulong?; }
			set { ManagementObject["TotalTimeUs"] = value; }
		 } 
		 
		public IdleStateBucketEx(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Same steps as KernelIdleStates.GetInstances with the class name IdleStateBucketEx.
		/// connectTimeout is again taken as minutes.
		/// </summary>
		public static IList<IdleStateBucketEx> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<IdleStateBucketEx> results = new List<IdleStateBucketEx>();			
			ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
			scope.Connect();

			var queryString = "select * from IdleStateBucketEx";
			if (!string.IsNullOrEmpty(filter))
					queryString += " where " + filter;                    
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (ManagementObjectCollection collection = searcher.Get())
				{
					foreach (ManagementObject queryObj in collection)
					{
						results.Add(new IdleStateBucketEx(queryObj));
					}
				}
			}
			
			return results;			 
		 }
	}			
	 
	/// <summary>
	/// Wraps iSCSI initiator session data. SessionCount and SessionsList are read independently,
	/// and nothing here checks that the count matches the list length.
	/// </summary>
	public class MSiSCSI_InitiatorSessionInfo 
	 {               
		public ManagementObject ManagementObject { get; set; }
		 
		public bool? Active {
			get { return ManagementObject["Active"] as bool?; }
			set { ManagementObject["Active"] = value; }
		 } 
		 
		public string InstanceName {
			get { return ManagementObject["InstanceName"] as string; }
			set { ManagementObject["InstanceName"] = value; }
		 } 
		 
		public uint? SessionCount {
			get { return ManagementObject["SessionCount"] as uint?; }
			set { ManagementObject["SessionCount"] = value; }
		 } 
		 
		/// <summary>
		/// Each element is returned as WMI supplied it, and callers cast elements themselves. A
		/// null or non-array value reads as null.
		/// </summary>
		public object[] SessionsList {
			get { return ManagementObject["SessionsList"] as object[]; }
			set { ManagementObject["SessionsList"] = value; }
		 } 
		 
		/// <summary>
		/// An unsigned 64-bit identifier. A value boxed as another integer type reads as null.
		/// </summary>
		public ulong? UniqueAdapterId {
			get { return ManagementObject["UniqueAdapterId"] as ulong?; }
			set { ManagementObject["UniqueAdapterId"] = value; }
		 } 
		 
		public MSiSCSI_InitiatorSessionInfo(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Same query steps as the other wrappers. A filter such as "Active = TRUE" is placed after
		/// where unchanged.
		/// </summary>
		public static IList<MSiSCSI_InitiatorSessionInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSiSCSI_InitiatorSessionInfo> results = new List<MSiSCSI_InitiatorSessionInfo>();			
			ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
			scope.Connect();

			var queryString = "select * from MSiSCSI_InitiatorSessionInfo";
			if (!string.IsNullOrEmpty(filter))
					queryString += " where " + filter;                    
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (ManagementObjectCollection collection = searcher.Get())
				{
					foreach (ManagementObject queryObj in collection)
					{
						results.Add(new MSiSCSI_InitiatorSessionInfo(queryObj));
					}
				}
			}
			
			return results;			 
		 }
	}			
	 
	/// <summary>
	/// Wraps iSCSI target mapping data, with names kept as strings and bus and target numbers kept
	/// as nullable uints.
	/// </summary>
	public class MSiSCSIInitiator_TargetMappings 
	 {               
		public ManagementObject ManagementObject { get; set; }
		 
		public string InitiatorName {
			get { return ManagementObject["InitiatorName"] as string; }
			set { ManagementObject["InitiatorName"] = value; }
		 } 
		 
		/// <summary>
		/// Returned as object[] without converting the entries. A non-array value gives null.
		/// </summary>
		public object[] LUNList {
			get { return ManagementObject["LUNList"] as object[]; }
			set { ManagementObject["LUNList"] = value; }
		 } 
		 
		/// <summary>
		/// Null means the value was missing or not boxed as uint, not zero.
		/// </summary>
		public uint? OSBusNumber {
			get { return ManagementObject["OSBusNumber"] as uint?; }
			set { ManagementObject["OSBusNumber"] = value; }
		 } 
		 
		public string OSDeviceName {
			get { return ManagementObject["OSDeviceName"] as string; }
			set { ManagementObject["OSDeviceName"] = value; }
		 } 
		 
		public uint? OSTargetNumber {
			get { return ManagementObject["OSTargetNumber"] as uint?; }
			set { ManagementObject["OSTargetNumber"] = value; }
		 } 
		 
		public string TargetName {
			get { return ManagementObject["TargetName"] as string; }
			set { ManagementObject["TargetName"] = value; }
		 } 
		 
		public MSiSCSIInitiator_TargetMappings(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Same query steps as KernelIdleStates.GetInstances. Each result keeps its own
		/// ManagementObject, so later edits to one wrapper do not touch the others.
		/// </summary>
		public static IList<MSiSCSIInitiator_TargetMappings> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSiSCSIInitiator_TargetMappings> results = new List<MSiSCSIInitiator_TargetMappings>();			
			ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
			scope.Connect();

			var queryString = "select * from MSiSCSIInitiator_TargetMappings";
			if (!string.IsNullOrEmpty(filter))
					queryString += " where " + filter;                    
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (ManagementObjectCollection collection = searcher.Get())
				{
					foreach (ManagementObject queryObj in collection)
					{
						results.Add(new MSiSCSIInitiator_TargetMappings(queryObj));
					}
				}
			}
			
			return results;			 
		 }
	}			
	 
	/// <summary>
	/// Exposes no typed properties. Values are reached only through the ManagementObject indexer by
	/// property name.
	/// </summary>
	public class MSChangerDriver 
	 {               
		public ManagementObject ManagementObject { get; set; }
		 
		public MSChangerDriver(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Same query steps as the other wrappers, returning one wrapper per MSChangerDriver
		/// instance found.
		/// </summary>
		public static IList<MSChangerDriver> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSChangerDriver> results = new List<MSChangerDriver>();			
			ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
			scope.Connect();

			var queryString = "select * from MSChangerDriver";
			if (!string.IsNullOrEmpty(filter))
					queryString += " where " + filter;                    
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (ManagementObjectCollection collection = searcher.Get())
				{
					foreach (ManagementObject queryObj in collection)
					{
						results.Add(new MSChangerDriver(queryObj));
					}
				}
			}
			
			return results;			 
		 }
	}			
	 
	/// <summary>
	/// Wraps changer configuration values, each held as a separate nullable count.
	/// </summary>
	public class MSChangerParameters 
	 {               
		public ManagementObject ManagementObject { get; set; }
		 
		public bool? Active {
			get { return ManagementObject["Active"] as bool?; }
			set { ManagementObject["Active"] = value; }
		 } 
		 
		public string InstanceName {
			get { return ManagementObject["InstanceName"] as string; }
			set { ManagementObject["InstanceName"] = value; }
		 } 
		 
		/// <summary>
		/// This and each count below read as uint?, so null signals a missing or differently typed
		/// value, never a count of zero.
		/// </summary>
		public uint? MagazineSize {
			get { return ManagementObject["MagazineSize"] as uint?; }
			set { ManagementObject["MagazineSize"] = value; }
		 } 
		 
		public uint? NumberOfCleanerSlots {
			get { return ManagementObject["NumberOfCleanerSlots"] as uint?; }
			set { ManagementObject["NumberOfCleanerSlots"] = value; }
		 } 
		 
		public uint? NumberOfDoors {
			get { return ManagementObject["NumberOfDoors"] as uint?; }
			set { ManagementObject["NumberOfDoors"] = value; }
		 } 
		 
		public uint? NumberOfDrives {
			get { return ManagementObject["NumberOfDrives"] as uint?; }
			set { ManagementObject["NumberOfDrives"] = value; }
		 } 
		 
		public uint? NumberOfIEPorts {
			get { return ManagementObject["NumberOfIEPorts"] as uint?; }
			set { ManagementObject["NumberOfIEPorts"] = value; }
		 } 
		 
		public uint? NumberOfSlots {
			get { return ManagementObject["NumberOfSlots"] as uint?; }
			set { ManagementObject["NumberOfSlots"] = value; }
		 } 
		 
		public uint? NumberOfTransports {
			get { return ManagementObject["NumberOfTransports"] as uint?; }
			set { ManagementObject["NumberOfTransports"] = value; }
		 } 
		 
		public MSChangerParameters(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Same query steps as the other wrappers. A filter like "NumberOfDrives &gt; 1" yields
		/// "select * from MSChangerParameters where NumberOfDrives &gt; 1".
		/// </summary>
		public static IList<MSChangerParameters> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSChangerParameters> results = new List<MSChangerParameters>();			
			ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
			scope.Connect();

			var queryString = "select * from MSChangerParameters";
			if (!string.IsNullOrEmpty(filter))
					queryString += " where " + filter;                    
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (ManagementObjectCollection collection = searcher.Get())
				{
					foreach (ManagementObject queryObj in collection)
					{
						results.Add(new MSChangerParameters(queryObj));
					}
				}
			}
			
			return results;			 
		 }
	}			
	 
	/// <summary>
	/// Wraps changer problem reports, with the problem kind kept as a raw number.
	/// </summary>
	public class MSChangerProblemDeviceError 
	 {               
		public ManagementObject ManagementObject { get; set; }
		 
		public bool? Active {
			get { return ManagementObject["Active"] as bool?; }
			set { ManagementObject["Active"] = value; }
		 } 
		 
		/// <summary>
		/// The raw numeric code passes through unchanged, and no mapping to names is done here.
		/// </summary>
		public uint? ChangerProblemType {
			get { return ManagementObject["ChangerProblemType"] as uint?; }
			set { ManagementObject["ChangerProblemType"] = value; }
		 } 
		 
		public string InstanceName {
			get { return ManagementObject["InstanceName"] as string; }
			set { ManagementObject["InstanceName"] = value; }
		 } 
		 
		public MSChangerProblemDeviceError(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Same query steps as the other wrappers. An empty or null filter returns every instance
		/// of the class.
		/// </summary>
		public static IList<MSChangerProblemDeviceError> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSChangerProblemDeviceError> results = new List<MSChangerProblemDeviceError>();			
			ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
			scope.Connect();

			var queryString = "select * from MSChangerProblemDeviceError";
			if (!string.IsNullOrEmpty(filter))
					queryString += " where " + filter;                    
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (ManagementObjectCollection collection = searcher.Get())
				{
					foreach (ManagementObject queryObj in collection)
					{
						results.Add(new MSChangerProblemDeviceError(queryObj));
					}
				}
			}
			
			return results;			 
		 }
	}			
	 
	/// <summary>
	/// Wraps ACPI information values as nullable uints beside the usual Active and InstanceName.
	/// </summary>
	public class MSAcpiInfo 
	 {               
		public ManagementObject ManagementObject { get; set; }
		 
		public bool? Active {
			get { return ManagementObject["Active"] as bool?; }
			set { ManagementObject["Active"] = value; }
		 } 
		 
		public uint? BootArchitecture {
			get { return ManagementObject["BootArchitecture"] as uint?; }
			set { ManagementObject["BootArchitecture"] = value; }
		 } 
		 
		/// <summary>
		/// Kept as the raw uint, and no bits are decoded here.
		/// </summary>
		public uint? Capabilities {
			get { return ManagementObject["Capabilities"] as uint?; }
			set { ManagementObject["Capabilities"] = value; }
		 } 
		 
		public string InstanceName {
			get { return ManagementObject["InstanceName"] as string; }
			set { ManagementObject["InstanceName"] = value; }
		 } 
		 
		public uint? PreferredProfile {
			get { return ManagementObject["PreferredProfile"] as uint?; }
			set { ManagementObject["PreferredProfile"] = value; }
		 } 
		 
		public MSAcpiInfo(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Same query steps as the other wrappers, with the timeout again in minutes.
		/// </summary>
		public static IList<MSAcpiInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSAcpiInfo> results = new List<MSAcpiInfo>();			
			ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
			scope.Connect();

			var queryString = "select * from MSAcpiInfo";
			if (!string.IsNullOrEmpty(filter))
					queryString += " where " + filter;                    
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (ManagementObjectCollection collection = searcher.Get())
				{
					foreach (ManagementObject queryObj in collection)
					{
						results.Add(new MSAcpiInfo(queryObj));
					}
				}
			}
			
			return results;			 
		 }
	}			
	 
	/// <summary>
	/// Wraps iSCSI portal redirect data. Address properties are untyped, while ports, flags and the
	/// connection id are nullable numbers.
	/// </summary>
	public class ISCSI_RedirectPortalInfo 
	 {               
		public ManagementObject ManagementObject { get; set; }
		 
		/// <summary>
		/// Returned as plain object with no cast, so whatever WMI supplies passes through
		/// unchanged. The setter likewise stores any value it is given.
		/// </summary>
		public object OriginalIPAddr {
			get { return ManagementObject["OriginalIPAddr"]; }
			set { ManagementObject["OriginalIPAddr"] = value; }
		 } 
		 
		public uint? OriginalPort {
			get { return ManagementObject["OriginalPort"] as uint?; }
			set { ManagementObject["OriginalPort"] = value; }
		 } 
		 
		/// <summary>
		/// A byte-typed flag read with as byte?. A value boxed as bool or int reads as null.
		/// </summary>
		public byte? Redirected {
			get { return ManagementObject["Redirected"] as byte?; }
			set { ManagementObject["Redirected"] = value; }
		 } 
		 
		public object RedirectedIPAddr {
			get { return ManagementObject["RedirectedIPAddr"]; }
			set { ManagementObject["RedirectedIPAddr"] = value; }
		 } 
		 
		public uint? RedirectedPort {
			get { return ManagementObject["RedirectedPort"] as uint?; }
			set { ManagementObject["RedirectedPort"] = value; }
		 } 
		 
		public byte? TemporaryRedirect {
			get { return ManagementObject["TemporaryRedirect"] as byte?; }
			set { ManagementObject["TemporaryRedirect"] = value; }
		 } 
		 
		/// <summary>
		/// An unsigned 64-bit id, which is null unless WMI boxes it as ulong.
		/// </summary>
		public ulong? UniqueConnectionId {
			get { return ManagementObject["UniqueConnectionId"] as ulong?; }
			set { ManagementObject["UniqueConnectionId"] = value; }
		 } 
		 
		public ISCSI_RedirectPortalInfo(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Same query steps as the other wrappers, returning one wrapper per
		/// ISCSI_RedirectPortalInfo instance.
		/// </summary>
		public static IList<ISCSI_RedirectPortalInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<ISCSI_RedirectPortalInfo> results = new List<ISCSI_RedirectPortalInfo>();			
			ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
			scope.Connect();

			var queryString = "select * from ISCSI_RedirectPortalInfo";
			if (!string.IsNullOrEmpty(filter))
					queryString += " where " + filter;                    
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (ManagementObjectCollection collection = searcher.Get())
				{
					foreach (ManagementObject queryObj in collection)
					{
						results.Add(new ISCSI_RedirectPortalInfo(queryObj));
					}
				}
			}
			
			return results;			 
		 }
	}			
	 
	/// <summary>
	/// Wraps iSCSI device-on-session data: interface names, device and partition numbers, and SCSI
	/// address bytes.
	/// </summary>
	public class MSiSCSIInitiator_DeviceOnSession 
	 {               
		public ManagementObject ManagementObject { get; set; }
		 
		/// <summary>
		/// Read as a string, not System.Guid, and no parsing is done.
		/// </summary>
		public string DeviceInterfaceGuid {
			get { return ManagementObject["DeviceInterfaceGuid"] as string; }
			set { ManagementObject["DeviceInterfaceGuid"] = value; }
		 } 
		 
		public string DeviceInterfaceName {
			get { return ManagementObject["DeviceInterfaceName"] as string; }
			set { ManagementObject["DeviceInterfaceName"] = value; }
		 } 
		 
		public uint? DeviceNumber {
			get { return ManagementObject["DeviceNumber"] as uint?; }
			set { ManagementObject["DeviceNumber"] = value; }
		 } 
		 
		public uint? DeviceType {
			get { return ManagementObject["DeviceType"] as uint?; }
			set { ManagementObject["DeviceType"] = value; }
		 } 
		 
		public string InitiatorName {
			get { return ManagementObject["InitiatorName"] as string; }
			set { ManagementObject["InitiatorName"] = value; }
		 } 
		 
		public string LegacyName {
			get { return ManagementObject["LegacyName"] as string; }
			set { ManagementObject["LegacyName"] = value; }
		 } 
		 
		public uint? PartitionNumber {
			get { return ManagementObject["PartitionNumber"] as uint?; }
			set { ManagementObject["PartitionNumber"] = value; }
		 } 
		 
		/// <summary>
		/// This and the three SCSI address properties below are byte?, so a value boxed as a wider
		/// integer reads as null.
		/// </summary>
		public byte? ScsiLun {
			get { return ManagementObject["ScsiLun"] as byte?; }
			set { ManagementObject["ScsiLun"] = value; }
		 } 
		 
		public byte? ScsiPathId {
			get { return ManagementObject["ScsiPathId"] as byte?; }
			set { ManagementObject["ScsiPathId"] = value; }
		 } 
		 
		public byte? ScsiPortNumber {
			get { return ManagementObject["ScsiPortNumber"] as byte?; }
			set { ManagementObject["ScsiPortNumber"] = value; }
		 } 
		 
		public byte? ScsiTargetId {
			get { return ManagementObject["ScsiTargetId"] as byte?; }
			set { ManagementObject["ScsiTargetId"] = value; }
		 } 
		 
		public string TargetName {
			get { return ManagementObject["TargetName"] as string; }
			set { ManagementObject["TargetName"] = value; }
		 } 
		 
		public MSiSCSIInitiator_DeviceOnSession(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Same query steps as the other wrappers. A filter referencing these properties, such as
		/// "DeviceNumber = 1", goes after where as written.
		/// </summary>
		public static IList<MSiSCSIInitiator_DeviceOnSession> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSiSCSIInitiator_DeviceOnSession> results = new List<MSiSCSIInitiator_DeviceOnSession>();			
			ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
			scope.Connect();

			var queryString = "select * from MSiSCSIInitiator_DeviceOnSession";
			if (!string.IsNullOrEmpty(filter))
					queryString += " where " + filter;                    
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (ManagementObjectCollection collection = searcher.Get())
				{
					foreach (ManagementObject queryObj in collection)
					{
						results.Add(new MSiSCSIInitiator_DeviceOnSession(queryObj));
					}
				}
			}
			
			return results;			 
		 }
	}			
	 
	/// <summary>
	/// Wraps FC/SCSI entry data, with two untyped id properties and a byte array.
	/// </summary>
	public class HBAFCPScsiEntry 
	 {               
		public ManagementObject ManagementObject { get; set; }
		 
		/// <summary>
		/// Untyped passthrough: any value WMI holds is returned as is.
		/// </summary>
		public object FCPId {
			get { return ManagementObject["FCPId"]; }
			set { ManagementObject["FCPId"] = value; }
		 } 
		 
		/// <summary>
		/// The getter converts the raw value through a helper on the cimv2 CIM_VolatileStorage
		/// class, while the setter stores the byte?[] array as given. Reading back after a set
		/// therefore goes through that conversion again.
		/// </summary>
		public byte?[] Luid {
			get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Luid"]); }
			set { ManagementObject["Luid"] = value; }
		 } 
		 
		public object ScsiId {
			get { return ManagementObject["ScsiId"]; }
			set { ManagementObject["ScsiId"] = value; }
		 } 
		 
		public HBAFCPScsiEntry(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Same query steps as the other wrappers, returning one wrapper per HBAFCPScsiEntry
		/// instance.
		/// </summary>
		public static IList<HBAFCPScsiEntry> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<HBAFCPScsiEntry> results = new List<HBAFCPScsiEntry>();			
			ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
			scope.Connect();

			var queryString = "select * from HBAFCPScsiEntry";
			if (!string.IsNullOrEmpty(filter))
					queryString += " where " + filter;                    
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (ManagementObjectCollection collection = searcher.Get())
				{
					foreach (ManagementObject queryObj in collection)
					{
						results.Add(new HBAFCPScsiEntry(queryObj));
					}
				}
			}
			
			return results;			 
		 }
	}			
	 
	/// <summary>
	/// Wraps one adapter setting object, with Active, InstanceName and a single state value.
	/// </summary>
	public class INTEL_INTEL_PACKET_BURST_OID 
	 {               
		public ManagementObject ManagementObject { get; set; }
		 
		public bool? Active {
			get { return ManagementObject["Active"] as bool?; }
			set { ManagementObject["Active"] = value; }
		 } 
		 
		public string InstanceName {
			get { return ManagementObject["InstanceName"] as string; }
			set { ManagementObject["InstanceName"] = value; }
		 } 
		 
		/// <summary>
		/// The raw uint WMI reports, with no interpretation of its values here.
		/// </summary>
		public uint? PacketBurstState {
			get { return ManagementObject["PacketBurstState"] as uint?; }
			set { ManagementObject["PacketBurstState"] = value; }
		 } 
		 
		public INTEL_INTEL_PACKET_BURST_OID(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Same query steps as the other wrappers, against the INTEL_INTEL_PACKET_BURST_OID class
		/// name.
		/// </summary>
		public static IList<INTEL_INTEL_PACKET_BURST_OID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<INTEL_INTEL_PACKET_BURST_OID> results = new List<INTEL_INTEL_PACKET_BURST_OID>();			
			ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
			scope.Connect();

			var queryString = "select * from INTEL_INTEL_PACKET_BURST_OID";
			if (!string.IsNullOrEmpty(filter))
					queryString += " where " + filter;                    
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (ManagementObjectCollection collection = searcher.Get())
				{
					foreach (ManagementObject queryObj in collection)
					{
						results.Add(new INTEL_INTEL_PACKET_BURST_OID(queryObj));
					}
				}
			}
			
			return results;			 
		 }
	}
	 
}
