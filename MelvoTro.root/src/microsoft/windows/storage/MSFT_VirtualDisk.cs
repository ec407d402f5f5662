namespace MelvoTro.root.microsoft.windows.storage {
	/// <summary>
	/// <para>The <c>root\microsoft\windows\storage\MSFT_VirtualDisk</c> WMI class represents a virtual disk that is a logical construct comprising one or more virtual extents from a storage pool. A virtual disk provides resiliency to some number of failures based on its resiliency settings. Virtual disks are similar to LUNs on external storage systems. A virtual disk can have a snapshot associated with it. A snapshot is also a virtual disk.</para>
	/// </summary>
	public class MSFT_VirtualDisk {
		/// <summary>
		/// <para>Returns a reference to the underlying <see cref="System.Management.ManagementObject"/> object.</para>
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		#region Properties
		/// <summary>
		/// <para>The <c>Access</c> property is an optional user-specified value that specifies the cluster access. If the value is null, the object manager will treat this as 0, Unknown.</para>
		/// </summary>
		public System.Nullable<uint> Access {
			get {
				return ManagementObject[@"Access"] as System.Nullable<uint>;
			}
			set {
				ManagementObject[@"Access"] = value;
			}
		}
	
		/// <summary>
		/// <para>Amount of storage pool capacity consumed by this virtual disk including indivisible retired capacity and hot spare physical disk extents.</para>
		/// </summary>
		public System.Nullable<ulong> AllocatedSize {
			get {
				return ManagementObject[@"AllocatedSize"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject[@"AllocatedSize"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>DetachedReason</c> property indicates the reason why the virtual disk subsystem has detached the virtual disk.</para>
		/// </summary>
		public System.Nullable<uint> DetachedReason {
			get {
				return ManagementObject[@"DetachedReason"] as System.Nullable<uint>;
			}
			set {
				ManagementObject[@"DetachedReason"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>FaultDomainAwareness</c> property specifies the finest-grained physical storage availability layout that this virtual disk can tolerate. It also encodes whether delegated administration is enabled for this virtual disk.</para>
		/// </summary>
		public System.Nullable<uint> FaultDomainAwareness {
			get {
				return ManagementObject[@"FaultDomainAwareness"] as System.Nullable<uint>;
			}
			set {
				ManagementObject[@"FaultDomainAwareness"] = value;
			}
		}
	
		/// <summary>
		/// <para>The footprint of the thin provisioning backing store for this virtual disk on the storage pool. This includes resiliency overhead and storage pool metadata overhead.</para>
		/// </summary>
		public System.Nullable<ulong> FootprintOnPool {
			get {
				return ManagementObject[@"FootprintOnPool"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject[@"FootprintOnPool"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>FriendlyName</c> property specifies a user-supplied name for this virtual disk.</para>
		/// </summary>
		public string FriendlyName {
			get {
				return ManagementObject[@"FriendlyName"] as string;
			}
			set {
				ManagementObject[@"FriendlyName"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>HealthStatus</c> property specifies the health status of this virtual disk.</para>
		/// </summary>
		public System.Nullable<uint> HealthStatus {
			get {
				return ManagementObject[@"HealthStatus"] as System.Nullable<uint>;
			}
			set {
				ManagementObject[@"HealthStatus"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>Interleave</c> property specifies the number of bytes from a single virtual extent that are written or read before advancing to the next sequential disk in the disk set of the virtual disk.</para>
		/// </summary>
		public System.Nullable<ulong> Interleave {
			get {
				return ManagementObject[@"Interleave"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject[@"Interleave"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>IsDeduplicationEnabled</c> property indicates whether deduplication is enabled on this virtual disk.</para>
		/// </summary>
		public System.Nullable<bool> IsDeduplicationEnabled {
			get {
				return ManagementObject[@"IsDeduplicationEnabled"] as System.Nullable<bool>;
			}
			set {
				ManagementObject[@"IsDeduplicationEnabled"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>IsEnclosureAware</c> property requests a virtual disk layout that is resilient to a failure of an entire enclosure.</para>
		/// </summary>
		public System.Nullable<bool> IsEnclosureAware {
			get {
				return ManagementObject[@"IsEnclosureAware"] as System.Nullable<bool>;
			}
			set {
				ManagementObject[@"IsEnclosureAware"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>IsManualAttach</c> property specifies whether this virtual disk is automatically or manually attached.</para>
		/// </summary>
		public System.Nullable<bool> IsManualAttach {
			get {
				return ManagementObject[@"IsManualAttach"] as System.Nullable<bool>;
			}
			set {
				ManagementObject[@"IsManualAttach"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>IsSnapshot</c> property indicates whether this virtual disk is a snapshot of another virtual disk.</para>
		/// </summary>
		public System.Nullable<bool> IsSnapshot {
			get {
				return ManagementObject[@"IsSnapshot"] as System.Nullable<bool>;
			}
			set {
				ManagementObject[@"IsSnapshot"] = value;
			}
		}
	
		/// <summary>
		/// <para>Logical sector size, in bytes, of the virtual disk.</para>
		/// <para><c>Windows Server 2012 R2 and Windows 8.1: </c> This property is not supported until Windows Server 2016 and Windows 10.</para>
		/// </summary>
		public System.Nullable<ulong> LogicalSectorSize {
			get {
				return ManagementObject[@"LogicalSectorSize"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject[@"LogicalSectorSize"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>Name</c> property is the name of the virtual disk. This value also identifies the internal storage namespace where a virtual disk resides. If the <c>NameFormat</c> property is 0, also known as NameFmtVirtualId, opaque-name, then this value is a system-generated arbitrary string. If the <c>NameFormat</c> property is 1 (e.g. NameFmtWWN (T10_NOG16)), then this value is the T10.org vendor ID, the product ID, and an opaque vendor-specific value, separated by underscores.</para>
		/// </summary>
		public string Name {
			get {
				return ManagementObject[@"Name"] as string;
			}
			set {
				ManagementObject[@"Name"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>NameFormat</c> property specifies how the value set by <c>Name</c> property is constructed.</para>
		/// </summary>
		public System.Nullable<uint> NameFormat {
			get {
				return ManagementObject[@"NameFormat"] as System.Nullable<uint>;
			}
			set {
				ManagementObject[@"NameFormat"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>NumberOfAvailableCopies</c> property indicates, for a mirrored storage space, the current number of available data copies.</para>
		/// </summary>
		public System.Nullable<uint> NumberOfAvailableCopies {
			get {
				return ManagementObject[@"NumberOfAvailableCopies"] as System.Nullable<uint>;
			}
			set {
				ManagementObject[@"NumberOfAvailableCopies"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>NumberOfColumns</c> property indicates the width of a virtual extent stripe.</para>
		/// </summary>
		public System.Nullable<uint> NumberOfColumns {
			get {
				return ManagementObject[@"NumberOfColumns"] as System.Nullable<uint>;
			}
			set {
				ManagementObject[@"NumberOfColumns"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>NumberOfDataCopies</c> property indicates the number of complete data copies maintained by this virtual disk.</para>
		/// </summary>
		public System.Nullable<uint> NumberOfDataCopies {
			get {
				return ManagementObject[@"NumberOfDataCopies"] as System.Nullable<uint>;
			}
			set {
				ManagementObject[@"NumberOfDataCopies"] = value;
			}
		}
	
		/// <summary>
		/// <para>This property represents the uniform resource identifier (URI) of a <c>MSFT_VirtualDisk</c> object in a storage subsystem.</para>
		/// </summary>
		public string ObjectId {
			get {
				return ManagementObject[@"ObjectId"] as string;
			}
			set {
				ManagementObject[@"ObjectId"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>OperationalStatus</c> property specifies array containing the operational statuses of this virtual disk. Operational statuses are detailed status. The values in this array do not specify the health of the virtual disk but, rather, the detailed status of the virtual disk. For example, the virtual disk may be in a non-critical but still unhealthy state. In this case, the <c>HealthStatus</c> property represents the health, while the <c>OperationalStatus</c> property represents a detailed status.</para>
		/// </summary>
		public System.Nullable<uint>[] OperationalStatus {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject[@"OperationalStatus"]);
			}
			set {
				ManagementObject[@"OperationalStatus"] = value;
			}
		}
	
		/// <summary>
		/// <para>String describing one or more operational status values specified in the <c>OperationalStatus</c> property.</para>
		/// </summary>
		public string OtherOperationalStatusDescription {
			get {
				return ManagementObject[@"OtherOperationalStatusDescription"] as string;
			}
			set {
				ManagementObject[@"OtherOperationalStatusDescription"] = value;
			}
		}
	
		/// <summary>
		/// <para>String describing the intended usage for the virtual disk that is described by the <c>Usage</c> property.</para>
		/// </summary>
		public string OtherUsageDescription {
			get {
				return ManagementObject[@"OtherUsageDescription"] as string;
			}
			set {
				ManagementObject[@"OtherUsageDescription"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>ParityLayout</c> property indicates the software implementation of parity for a virtual disk with <c>PhysicalDiskRedundancy</c> set to 2.</para>
		/// </summary>
		public System.Nullable<uint> ParityLayout {
			get {
				return ManagementObject[@"ParityLayout"] as System.Nullable<uint>;
			}
			set {
				ManagementObject[@"ParityLayout"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>PassThroughClass</c> property can contain the WMI class name of the originating storage provider.</para>
		/// </summary>
		public string PassThroughClass {
			get {
				return ManagementObject[@"PassThroughClass"] as string;
			}
			set {
				ManagementObject[@"PassThroughClass"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>PassThroughIds</c> property can contain the WMI key values of the originating storage provider.</para>
		/// </summary>
		public string PassThroughIds {
			get {
				return ManagementObject[@"PassThroughIds"] as string;
			}
			set {
				ManagementObject[@"PassThroughIds"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>PassThroughNamespace</c> property can contain the WMI namespace of the originating storage provider.</para>
		/// </summary>
		public string PassThroughNamespace {
			get {
				return ManagementObject[@"PassThroughNamespace"] as string;
			}
			set {
				ManagementObject[@"PassThroughNamespace"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>PassThroughServer</c> property can contain the WMI machine name of the originating storage provider.</para>
		/// </summary>
		public string PassThroughServer {
			get {
				return ManagementObject[@"PassThroughServer"] as string;
			}
			set {
				ManagementObject[@"PassThroughServer"] = value;
			}
		}
	
		/// <summary>
		/// <para>The number of physical disk failures this virtual disk can tolerate without losing data.</para>
		/// </summary>
		public System.Nullable<uint> PhysicalDiskRedundancy {
			get {
				return ManagementObject[@"PhysicalDiskRedundancy"] as System.Nullable<uint>;
			}
			set {
				ManagementObject[@"PhysicalDiskRedundancy"] = value;
			}
		}
	
		/// <summary>
		/// <para>Physical sector size, in bytes, of the physical media containing a virtual disk.</para>
		/// <para><c>Windows Server 2012 R2 and Windows 8.1: </c> This property is not supported until Windows Server 2016 and Windows 10.</para>
		/// </summary>
		public System.Nullable<ulong> PhysicalSectorSize {
			get {
				return ManagementObject[@"PhysicalSectorSize"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject[@"PhysicalSectorSize"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>ProvisioningType</c> property specifies the allocation strategy for this virtual disk.</para>
		/// </summary>
		public System.Nullable<uint> ProvisioningType {
			get {
				return ManagementObject[@"ProvisioningType"] as System.Nullable<uint>;
			}
			set {
				ManagementObject[@"ProvisioningType"] = value;
			}
		}
	
		/// <summary>
		/// <para>The size of the read cache for this virtual disk, in bytes.</para>
		/// </summary>
		public System.Nullable<ulong> ReadCacheSize {
			get {
				return ManagementObject[@"ReadCacheSize"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject[@"ReadCacheSize"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>RequestNoSinglePointOfFailure</c> property indicates that the virtual disk is exclusively composed of directly attached physical disks. (SAS only for high availability, non-SES JBOB, and non-multipath configurations.)</para>
		/// </summary>
		public System.Nullable<bool> RequestNoSinglePointOfFailure {
			get {
				return ManagementObject[@"RequestNoSinglePointOfFailure"] as System.Nullable<bool>;
			}
			set {
				ManagementObject[@"RequestNoSinglePointOfFailure"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>ResiliencySettingName</c> property name of the data redundancy policy used by this virtual disk. This property can only be returned from a virtual disk created by using the storage management API.</para>
		/// </summary>
		public string ResiliencySettingName {
			get {
				return ManagementObject[@"ResiliencySettingName"] as string;
			}
			set {
				ManagementObject[@"ResiliencySettingName"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>Size</c> property specifies the total capacity of this virtual disk, in bytes.</para>
		/// </summary>
		public System.Nullable<ulong> Size {
			get {
				return ManagementObject[@"Size"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject[@"Size"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>UniqueId</c> property specifies an untyped identifier for this virtual disk. On Windows 10, this value is the persistent virtual disk.</para>
		/// </summary>
		public string UniqueId {
			get {
				return ManagementObject[@"UniqueId"] as string;
			}
			set {
				ManagementObject[@"UniqueId"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>UniqueIdFormat</c> property specifies how the value set by <c>UniqueId</c> is constructed.</para>
		/// </summary>
		public System.Nullable<uint> UniqueIdFormat {
			get {
				return ManagementObject[@"UniqueIdFormat"] as System.Nullable<uint>;
			}
			set {
				ManagementObject[@"UniqueIdFormat"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>UniqueIdFormatDescription</c> property is a descriptive string containing the scheme used to construct the <c>UniqueId</c> for this virtual disk.</para>
		/// </summary>
		public string UniqueIdFormatDescription {
			get {
				return ManagementObject[@"UniqueIdFormatDescription"] as string;
			}
			set {
				ManagementObject[@"UniqueIdFormatDescription"] = value;
			}
		}
	
		/// <summary>
		/// <para>The <c>Usage</c> property specifies the assigned high-level purpose of this virtual disk.</para>
		/// </summary>
		public System.Nullable<uint> Usage {
			get {
				return ManagementObject[@"Usage"] as System.Nullable<uint>;
			}
			set {
				ManagementObject[@"Usage"] = value;
			}
		}
	
		/// <summary>
		/// <para>The size of the write cache for this virtual disk, in bytes.</para>
		/// </summary>
		public System.Nullable<ulong> WriteCacheSize {
			get {
				return ManagementObject[@"WriteCacheSize"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject[@"WriteCacheSize"] = value;
			}
		}
		#endregion
	
		public MSFT_VirtualDisk(System.Management.ManagementObject obj) {
			ManagementObject = obj;
		}

		/// <summary>
		/// <para>Get <c>MSFT_VirtualDisk</c> instances.</para>
		/// <para>Using this class requires a reference to <c>System.Management.dll</c>.</para>
		/// </summary>
		/// <param name="computerName">
		/// Specify the target computer (hostname or ip address), or <c>.</c> for the current computer.
		/// </param>
		/// <param name="filter">The filter string.</param>
		/// <param name="connectTimeout">
		/// <para>The amount of time allowed for the query operation (WMI), in minutes. Default value is <c>20</c>.</para>
		/// </param>
		public static System.Collections.Generic.IList<MSFT_VirtualDisk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var instances = new System.Collections.Generic.List<MSFT_VirtualDisk>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string queryString = @"select * from MSFT_VirtualDisk";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += @" where " + filter;
			}
			var query = new System.Management.ObjectQuery(queryString);
			using (var searcher = new System.Management.ManagementObjectSearcher(scope, query)) {
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				foreach (System.Management.ManagementObject obj in searcher.Get()) {
					instances.Add(new MSFT_VirtualDisk(obj));
				}
			}
			return instances;
		}

		#region Methods
		/// <summary>
		/// <para>Deletes a virtual disk.</para>
		/// </summary>
		/// <param name="RunAsJob">
		/// <para>The <c>RunAsJob</c> input parameter is a Boolean value which specifies whether the call should return immediately and have Storage Management Provider create a background task to complete the operation.</para>
		/// </param>
		public MSFT_VirtualDisk_DeleteObjectReturnValue DeleteObject(System.Nullable<bool> RunAsJob) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("DeleteObject");
			inParams[@"RunAsJob"] = RunAsJob;
			return new MSFT_VirtualDisk_DeleteObjectReturnValue(ManagementObject.InvokeMethod("DeleteObject", inParams, null));
		}

		/// <summary>
		/// <para>Exposes a virtual disk to a specific set of target device paths.</para>
		/// </summary>
		/// <param name="HostType">
		/// <para>The <c>HostType</c> input parameter identifies the class of host that will access virtual and physical disk objects. There are minor format variations in the description of these objects depending on the class of host.</para>
		/// </param>
		/// <param name="InitiatorAddress">
		/// <para>The <c>InitiatorAddress</c> input parameter defines the address that must be used by the initiator to access the virtual disk.</para>
		/// </param>
		/// <param name="RunAsJob">
		/// <para>The <c>RunAsJob</c> input parameter is a Boolean value which specifies whether the call should return immediately and have Storage Management Provider create a background task to complete the operation.</para>
		/// </param>
		/// <param name="TargetPortAddresses">
		/// <para>The <c>TargetPortAddresses</c> input parameter defines the addresses that the virtual disk can be accessed through. The equivalent device path opened on the initiator is the same for all initiator ports.</para>
		/// </param>
		public MSFT_VirtualDisk_ShowReturnValue Show(System.Nullable<uint> HostType, string InitiatorAddress, System.Nullable<bool> RunAsJob, string[] TargetPortAddresses) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Show");
			inParams[@"HostType"] = HostType;
			inParams[@"InitiatorAddress"] = InitiatorAddress;
			inParams[@"RunAsJob"] = RunAsJob;
			inParams[@"TargetPortAddresses"] = TargetPortAddresses;
			return new MSFT_VirtualDisk_ShowReturnValue(ManagementObject.InvokeMethod("Show", inParams, null));
		}

		/// <summary>
		/// <para>Hides a virtual disk from a specific set of target device paths.</para>
		/// </summary>
		/// <param name="InitiatorAddress">
		/// <para>The <c>InitiatorAddress</c> input parameter defines the address that must be used by the initiator to access the virtual disk.</para>
		/// </param>
		/// <param name="RunAsJob">
		/// <para>The <c>RunAsJob</c> input parameter is a Boolean value which specifies whether the call should return immediately and have Storage Management Provider create a background task to complete the operation.</para>
		/// </param>
		/// <param name="TargetPortAddresses">
		/// <para>The <c>TargetPortAddresses</c> input parameter defines the addresses from which the virtual disk can be hidden.</para>
		/// </param>
		public MSFT_VirtualDisk_HideReturnValue Hide(string InitiatorAddress, System.Nullable<bool> RunAsJob, string[] TargetPortAddresses) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Hide");
			inParams[@"InitiatorAddress"] = InitiatorAddress;
			inParams[@"RunAsJob"] = RunAsJob;
			inParams[@"TargetPortAddresses"] = TargetPortAddresses;
			return new MSFT_VirtualDisk_HideReturnValue(ManagementObject.InvokeMethod("Hide", inParams, null));
		}

		/// <summary>
		/// <para>The <c>CreateSnapshot</c> method creates a snapshot disk of the current virtual disk. For example, if the current disk is volume1-vd01, the snapshot can be named volume1-vd01-snap.</para>
		/// </summary>
		/// <param name="FriendlyName">
		/// <para>User-supplied name for the snapshot.</para>
		/// </param>
		/// <param name="RunAsJob">
		/// <para>The <c>RunAsJob</c> input parameter is a Boolean value which specifies whether the call should return immediately and have Storage Management Provider create a background task to complete the operation.</para>
		/// </param>
		/// <param name="TargetStoragePoolName">
		/// <para>The storage pool of the virtual disk. This parameter is mandatory.</para>
		/// </param>
		public MSFT_VirtualDisk_CreateSnapshotReturnValue CreateSnapshot(string FriendlyName, System.Nullable<bool> RunAsJob, string TargetStoragePoolName) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("CreateSnapshot");
			inParams[@"FriendlyName"] = FriendlyName;
			inParams[@"RunAsJob"] = RunAsJob;
			inParams[@"TargetStoragePoolName"] = TargetStoragePoolName;
			return new MSFT_VirtualDisk_CreateSnapshotReturnValue(ManagementObject.InvokeMethod("CreateSnapshot", inParams, null));
		}

		/// <summary>
		/// <para>The <c>CreateClone</c> method creates a copy of the current virtual disk onto the same storage pool. For example, if the current disk is volume1-vd01, the clone can be named volume1-vd01-cl.</para>
		/// </summary>
		/// <param name="FriendlyName">
		/// <para>User-supplied name for the clone.</para>
		/// </param>
		/// <param name="RunAsJob">
		/// <para>The <c>RunAsJob</c> input parameter is a Boolean value which specifies whether the call should return immediately and have Storage Management Provider create a background task to complete the operation.</para>
		/// </param>
		/// <param name="TargetStoragePoolName">
		/// <para>The storage pool of the virtual disk. This parameter is mandatory.</para>
		/// </param>
		public MSFT_VirtualDisk_CreateCloneReturnValue CreateClone(string FriendlyName, System.Nullable<bool> RunAsJob, string TargetStoragePoolName) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("CreateClone");
			inParams[@"FriendlyName"] = FriendlyName;
			inParams[@"RunAsJob"] = RunAsJob;
			inParams[@"TargetStoragePoolName"] = TargetStoragePoolName;
			return new MSFT_VirtualDisk_CreateCloneReturnValue(ManagementObject.InvokeMethod("CreateClone", inParams, null));
		}

		/// <summary>
		/// <para>The <c>Resize</c> method resizes a virtual disk.</para>
		/// </summary>
		/// <param name="RunAsJob">
		/// <para>The <c>RunAsJob</c> input parameter is a Boolean value which specifies whether the call should return immediately and have Storage Management Provider create a background task to complete the operation.</para>
		/// </param>
		/// <param name="Size">
		/// <para>The <c>Size</c> property specifies the total capacity of this virtual disk, in bytes.</para>
		/// </param>
		public MSFT_VirtualDisk_ResizeReturnValue Resize(System.Nullable<bool> RunAsJob, System.Nullable<ulong> Size) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Resize");
			inParams[@"RunAsJob"] = RunAsJob;
			inParams[@"Size"] = Size;
			return new MSFT_VirtualDisk_ResizeReturnValue(ManagementObject.InvokeMethod("Resize", inParams, null));
		}

		/// <summary>
		/// <para>Triggers repair of the virtual disk with files marked for repair requiring the virtual disk to be attached.</para>
		/// </summary>
		/// <param name="RunAsJob">
		/// <para>The <c>RunAsJob</c> input parameter is a Boolean value which specifies whether the call should return immediately and have Storage Management Provider create a background task to complete the operation.</para>
		/// </param>
		public MSFT_VirtualDisk_RepairReturnValue Repair(System.Nullable<bool> RunAsJob) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Repair");
			inParams[@"RunAsJob"] = RunAsJob;
			return new MSFT_VirtualDisk_RepairReturnValue(ManagementObject.InvokeMethod("Repair", inParams, null));
		}

		/// <summary>
		/// <para>Returns the security descriptor for the specified virtual disk object.</para>
		/// </summary>
		public MSFT_VirtualDisk_GetSecurityDescriptorReturnValue GetSecurityDescriptor() {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetSecurityDescriptor");
			return new MSFT_VirtualDisk_GetSecurityDescriptorReturnValue(ManagementObject.InvokeMethod("GetSecurityDescriptor", inParams, null));
		}

		/// <summary>
		/// <para>Sets the security descriptors for the specified virtual disk object.</para>
		/// </summary>
		/// <param name="SecurityDescriptor">
		/// <para>The <c>SecurityDescriptor</c> input parameter is the new security descriptor to be applied to this virtual disk object.</para>
		/// </param>
		public MSFT_VirtualDisk_SetSecurityDescriptorReturnValue SetSecurityDescriptor(string SecurityDescriptor) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetSecurityDescriptor");
			inParams[@"SecurityDescriptor"] = SecurityDescriptor;
			return new MSFT_VirtualDisk_SetSecurityDescriptorReturnValue(ManagementObject.InvokeMethod("SetSecurityDescriptor", inParams, null));
		}

		/// <summary>
		/// <para>Sets the friendly name for the specified virtual disk.</para>
		/// </summary>
		/// <param name="FriendlyName">
		/// <para>The <c>FriendlyName</c> input parameter specifies the name that is to be set on this virtual disk.</para>
		/// </param>
		public MSFT_VirtualDisk_SetFriendlyNameReturnValue SetFriendlyName(string FriendlyName) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetFriendlyName");
			inParams[@"FriendlyName"] = FriendlyName;
			return new MSFT_VirtualDisk_SetFriendlyNameReturnValue(ManagementObject.InvokeMethod("SetFriendlyName", inParams, null));
		}

		/// <summary>
		/// <para>Sets the usage for the specified virtual disk.</para>
		/// </summary>
		/// <param name="OtherUsageDescription">
		/// <para>The <c>OtherUsageDescription</c> input parameter specifies the description that is to be set on the virtual disk along with the <c>Usage</c> input parameter.</para>
		/// </param>
		/// <param name="Usage">
		/// <para>The <c>Usage</c> input parameter specifies the value that is to be set on the virtual disk.</para>
		/// </param>
		public MSFT_VirtualDisk_SetUsageReturnValue SetUsage(string OtherUsageDescription, System.Nullable<uint> Usage) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetUsage");
			inParams[@"OtherUsageDescription"] = OtherUsageDescription;
			inParams[@"Usage"] = Usage;
			return new MSFT_VirtualDisk_SetUsageReturnValue(ManagementObject.InvokeMethod("SetUsage", inParams, null));
		}

		/// <summary>
		/// <para>Sets the attributes for the specified virtual disk.</para>
		/// </summary>
		/// <param name="Access">
		/// <para>The <c>Access</c> input parameter specifies the <c>MSFT_VirtualDisk.Access</c> to be set on the virtual disk.</para>
		/// </param>
		/// <param name="IsManualAttach">
		/// <para>The <c>IsManualAttach</c> input parameter specifies the <c>MSFT_VirtualDisk.IsManualAttach</c> to be set on the virtual disk.</para>
		/// </param>
		/// <param name="StorageNodeName">
		/// <para>The <c>StorageNodeName</c> input parameter specifies the storage node to set the attributes.</para>
		/// </param>
		public MSFT_VirtualDisk_SetAttributesReturnValue SetAttributes(System.Nullable<uint> Access, System.Nullable<bool> IsManualAttach, string StorageNodeName) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetAttributes");
			inParams[@"Access"] = Access;
			inParams[@"IsManualAttach"] = IsManualAttach;
			inParams[@"StorageNodeName"] = StorageNodeName;
			return new MSFT_VirtualDisk_SetAttributesReturnValue(ManagementObject.InvokeMethod("SetAttributes", inParams, null));
		}

		/// <summary>
		/// <para>Attaches the virtual disk object.</para>
		/// </summary>
		/// <param name="StorageNodeName">
		/// <para>The <c>StorageNodeName</c> input parameter specifies the storage node to attach the virtual disk.</para>
		/// </param>
		public MSFT_VirtualDisk_AttachReturnValue Attach(string StorageNodeName) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Attach");
			inParams[@"StorageNodeName"] = StorageNodeName;
			return new MSFT_VirtualDisk_AttachReturnValue(ManagementObject.InvokeMethod("Attach", inParams, null));
		}

		/// <summary>
		/// <para>Detaches the virtual disk object.</para>
		/// </summary>
		/// <param name="StorageNodeName">
		/// <para>The <c>StorageNodeName</c> input parameter specifies the storage node to detach the virtual disk from.</para>
		/// </param>
		public MSFT_VirtualDisk_DetachReturnValue Detach(string StorageNodeName) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Detach");
			inParams[@"StorageNodeName"] = StorageNodeName;
			return new MSFT_VirtualDisk_DetachReturnValue(ManagementObject.InvokeMethod("Detach", inParams, null));
		}

		/// <summary>
		/// <para>The <c>AddPhysicalDisk</c> method adds physical disks where each array element is a set of physical disks with different storage types.</para>
		/// </summary>
		/// <param name="PhysicalDisks">
		/// <para>The <c>PhysicalDisks</c> input parameter specifies physical disks in relation to virtual disk.</para>
		/// </param>
		/// <param name="RunAsJob">
		/// <para>The <c>RunAsJob</c> input parameter is a Boolean value which specifies whether the call should return immediately and have Storage Management Provider create a background task to complete the operation.</para>
		/// </param>
		/// <param name="Usage">
		/// <para>The <c>Usage</c> input parameter specifies the value that is to be to this operation.</para>
		/// </param>
		public MSFT_VirtualDisk_AddPhysicalDiskReturnValue AddPhysicalDisk(MSFT_PhysicalDisk[][] PhysicalDisks, System.Nullable<bool> RunAsJob, System.Nullable<uint> Usage) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AddPhysicalDisk");
			inParams[@"PhysicalDisks"] = PhysicalDisks;
			inParams[@"RunAsJob"] = RunAsJob;
			inParams[@"Usage"] = Usage;
			return new MSFT_VirtualDisk_AddPhysicalDiskReturnValue(ManagementObject.InvokeMethod("AddPhysicalDisk", inParams, null));
		}

		/// <summary>
		/// <para>Removes physical disks where each array element is a set of physical disks with different storage types.</para>
		/// </summary>
		/// <param name="PhysicalDisks">
		/// <para>The <c>PhysicalDisks</c> input parameter specifies the physical disks in relation to virtual disk.</para>
		/// </param>
		/// <param name="RunAsJob">
		/// <para>The <c>RunAsJob</c> input parameter is a Boolean value which specifies whether the call should return immediately and have Storage Management Provider create a background task to complete the operation.</para>
		/// </param>
		public MSFT_VirtualDisk_RemovePhysicalDiskReturnValue RemovePhysicalDisk(MSFT_PhysicalDisk[][] PhysicalDisks, System.Nullable<bool> RunAsJob) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RemovePhysicalDisk");
			inParams[@"PhysicalDisks"] = PhysicalDisks;
			inParams[@"RunAsJob"] = RunAsJob;
			return new MSFT_VirtualDisk_RemovePhysicalDiskReturnValue(ManagementObject.InvokeMethod("RemovePhysicalDisk", inParams, null));
		}

		/// <summary>
		/// <para>Creates a replica virtual disk.</para>
		/// </summary>
		/// <param name="FriendlyName">
		/// <para>The <c>FriendlyName</c> input parameter specifies a friendly name for the created replica virtual disk.</para>
		/// </param>
		/// <param name="RecoveryPointObjective">
		/// <para>The <c>RecoveryPointObjective</c> input parameter specifies a per replica recovery point objective.</para>
		/// </param>
		/// <param name="ReplicationSettings">
		/// <para>The <c>ReplicationSettings</c> input parameter specifies the configured settings for replication on this peer.</para>
		/// </param>
		/// <param name="RunAsJob">
		/// <para>The <c>RunAsJob</c> input parameter is a Boolean value which specifies whether the call should return immediately and have Storage Management Provider create a background task to complete the operation.</para>
		/// </param>
		/// <param name="SyncType">
		/// <para>The <c>SyncType</c> input parameter specifies the mechanism used to synchronize this relationship.</para>
		/// </param>
		/// <param name="TargetStoragePoolObjectId">
		/// <para>The <c>TargetStoragePoolObjectId</c> specifies the storage pool ObjectID of the target virtual disk replica peer for the replication partnership.</para>
		/// </param>
		/// <param name="TargetStorageSubsystem">
		/// <para>The <c>TargetStorageSubsystem</c> input parameter specifies the details of target peer for the replica.</para>
		/// </param>
		/// <param name="TargetVirtualDiskObjectId">
		/// <para>The <c>TargetVirtualDiskObjectId</c> input parameter specifies the ObjectId of the target disk for the replica.</para>
		/// </param>
		public MSFT_VirtualDisk_CreateReplicaReturnValue CreateReplica(string FriendlyName, System.Nullable<uint> RecoveryPointObjective, MSFT_ReplicationSettings ReplicationSettings, System.Nullable<bool> RunAsJob, System.Nullable<uint> SyncType, string TargetStoragePoolObjectId, MSFT_ReplicaPeer TargetStorageSubsystem, string TargetVirtualDiskObjectId) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("CreateReplica");
			inParams[@"FriendlyName"] = FriendlyName;
			inParams[@"RecoveryPointObjective"] = RecoveryPointObjective;
			inParams[@"ReplicationSettings"] = ReplicationSettings;
			inParams[@"RunAsJob"] = RunAsJob;
			inParams[@"SyncType"] = SyncType;
			inParams[@"TargetStoragePoolObjectId"] = TargetStoragePoolObjectId;
			inParams[@"TargetStorageSubsystem"] = TargetStorageSubsystem;
			inParams[@"TargetVirtualDiskObjectId"] = TargetVirtualDiskObjectId;
			return new MSFT_VirtualDisk_CreateReplicaReturnValue(ManagementObject.InvokeMethod("CreateReplica", inParams, null));
		}

		/// <summary>
		/// <para>Changes the replication relationship between this virtual disk and a replica peer.</para>
		/// </summary>
		/// <param name="Operation">
		/// <para>The <c>Operation</c> input parameter specifies the operation to perform on the replication relationship.</para>
		/// </param>
		/// <param name="RunAsJob">
		/// <para>The <c>RunAsJob</c> input parameter is a Boolean value which specifies whether the call should return immediately and have Storage Management Provider create a background task to complete the operation.</para>
		/// </param>
		/// <param name="VirtualDiskReplicaPeer">
		/// <para>The <c>VirtualDiskReplicaPeer</c> input parameter specifies the replica peer of the relationship.</para>
		/// </param>
		public MSFT_VirtualDisk_SetReplicationRelationshipReturnValue SetReplicationRelationship(System.Nullable<uint> Operation, System.Nullable<bool> RunAsJob, MSFT_ReplicaPeer VirtualDiskReplicaPeer) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetReplicationRelationship");
			inParams[@"Operation"] = Operation;
			inParams[@"RunAsJob"] = RunAsJob;
			inParams[@"VirtualDiskReplicaPeer"] = VirtualDiskReplicaPeer;
			return new MSFT_VirtualDisk_SetReplicationRelationshipReturnValue(ManagementObject.InvokeMethod("SetReplicationRelationship", inParams, null));
		}
		#endregion
	
		/// <summary>
		/// <para>Output class for <see cref="DeleteObject"/>.</para>
		/// </summary>
		public class MSFT_VirtualDisk_DeleteObjectReturnValue {
			/// <summary>
			/// <para>Returns the <see cref="System.Management.ManagementBaseObject"/> object used to read the method output parameters.</para>
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

		#region Output class properties
			/// <summary>
			/// <para>This optional output parameter is zero or more WMI paths. If <b>RunAsJob</b> is True then the CreatedStorageJob contains a reference to a storage job created to handle the state transition as an asynchronous operation. The client should register for the WMI event class MSFT_StorageJobEvent or poll the job queue to determine the status of the job and whether or not the operation was successful.</para>
			/// </summary>
			public string CreatedStorageJob {
				get {
					return ManagementBaseObject[@"CreatedStorageJob"] as string;
				}
				set {
					ManagementBaseObject[@"CreatedStorageJob"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ExtendedStatus</c> property defines an array  of zero or more additional status values representing the  extended result status of the operation.</para>
			/// </summary>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject[@"ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject[@"ExtendedStatus"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ReturnValue</c> property defines the result status of the operation. If the method completes successfully, the return value is <c>0</c>. This value can also be one of the standard error codes defined by Windows (<c>Winerror.h, Ntstatus.h</c>) or one of the return codes defined in the MSFT_StorageSetting class.</para>
			/// </summary>
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
		#endregion
		
			public MSFT_VirtualDisk_DeleteObjectReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		/// <summary>
		/// <para>Output class for <see cref="Show"/>.</para>
		/// </summary>
		public class MSFT_VirtualDisk_ShowReturnValue {
			/// <summary>
			/// <para>Returns the <see cref="System.Management.ManagementBaseObject"/> object used to read the method output parameters.</para>
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

		#region Output class properties
			/// <summary>
			/// <para>This optional output parameter is zero or more WMI paths. If <b>RunAsJob</b> is True then the CreatedStorageJob contains a reference to a storage job created to handle the state transition as an asynchronous operation. The client should register for the WMI event class MSFT_StorageJobEvent or poll the job queue to determine the status of the job and whether or not the operation was successful.</para>
			/// </summary>
			public string CreatedStorageJob {
				get {
					return ManagementBaseObject[@"CreatedStorageJob"] as string;
				}
				set {
					ManagementBaseObject[@"CreatedStorageJob"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ExtendedStatus</c> property defines an array  of zero or more additional status values representing the  extended result status of the operation.</para>
			/// </summary>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject[@"ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject[@"ExtendedStatus"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ReturnValue</c> property defines the result status of the operation. If the method completes successfully, the return value is <c>0</c>. This value can also be one of the standard error codes defined by Windows (<c>Winerror.h, Ntstatus.h</c>) or one of the return codes defined in the MSFT_StorageSetting class.</para>
			/// </summary>
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
		#endregion
		
			public MSFT_VirtualDisk_ShowReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		/// <summary>
		/// <para>Output class for <see cref="Hide"/>.</para>
		/// </summary>
		public class MSFT_VirtualDisk_HideReturnValue {
			/// <summary>
			/// <para>Returns the <see cref="System.Management.ManagementBaseObject"/> object used to read the method output parameters.</para>
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

		#region Output class properties
			/// <summary>
			/// <para>This optional output parameter is zero or more WMI paths. If <b>RunAsJob</b> is True then the CreatedStorageJob contains a reference to a storage job created to handle the state transition as an asynchronous operation. The client should register for the WMI event class MSFT_StorageJobEvent or poll the job queue to determine the status of the job and whether or not the operation was successful.</para>
			/// </summary>
			public string CreatedStorageJob {
				get {
					return ManagementBaseObject[@"CreatedStorageJob"] as string;
				}
				set {
					ManagementBaseObject[@"CreatedStorageJob"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ExtendedStatus</c> property defines an array  of zero or more additional status values representing the  extended result status of the operation.</para>
			/// </summary>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject[@"ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject[@"ExtendedStatus"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ReturnValue</c> property defines the result status of the operation. If the method completes successfully, the return value is <c>0</c>. This value can also be one of the standard error codes defined by Windows (<c>Winerror.h, Ntstatus.h</c>) or one of the return codes defined in the MSFT_StorageSetting class.</para>
			/// </summary>
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
		#endregion
		
			public MSFT_VirtualDisk_HideReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		/// <summary>
		/// <para>Output class for <see cref="CreateSnapshot"/>.</para>
		/// </summary>
		public class MSFT_VirtualDisk_CreateSnapshotReturnValue {
			/// <summary>
			/// <para>Returns the <see cref="System.Management.ManagementBaseObject"/> object used to read the method output parameters.</para>
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

		#region Output class properties
			/// <summary>
			/// <para>This optional output parameter is zero or more WMI paths. If <b>RunAsJob</b> is True then the CreatedStorageJob contains a reference to a storage job created to handle the state transition as an asynchronous operation. The client should register for the WMI event class MSFT_StorageJobEvent or poll the job queue to determine the status of the job and whether or not the operation was successful.</para>
			/// </summary>
			public string CreatedStorageJob {
				get {
					return ManagementBaseObject[@"CreatedStorageJob"] as string;
				}
				set {
					ManagementBaseObject[@"CreatedStorageJob"] = value;
				}
			}
		
			/// <summary>
			/// <para>This output parameter provides an embedded instance of the class <c>MSFT_VirtualDisk</c>.</para>
			/// </summary>
			public MSFT_VirtualDisk CreatedVirtualDisk {
				get {
					return ManagementBaseObject[@"CreatedVirtualDisk"] as MSFT_VirtualDisk;
				}
				set {
					ManagementBaseObject[@"CreatedVirtualDisk"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ExtendedStatus</c> property defines an array  of zero or more additional status values representing the  extended result status of the operation.</para>
			/// </summary>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject[@"ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject[@"ExtendedStatus"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ReturnValue</c> property defines the result status of the operation. If the method completes successfully, the return value is <c>0</c>. This value can also be one of the standard error codes defined by Windows (<c>Winerror.h, Ntstatus.h</c>) or one of the return codes defined in the MSFT_StorageSetting class.</para>
			/// </summary>
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
		#endregion
		
			public MSFT_VirtualDisk_CreateSnapshotReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		/// <summary>
		/// <para>Output class for <see cref="CreateClone"/>.</para>
		/// </summary>
		public class MSFT_VirtualDisk_CreateCloneReturnValue {
			/// <summary>
			/// <para>Returns the <see cref="System.Management.ManagementBaseObject"/> object used to read the method output parameters.</para>
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

		#region Output class properties
			/// <summary>
			/// <para>This optional output parameter is zero or more WMI paths. If <b>RunAsJob</b> is True then the CreatedStorageJob contains a reference to a storage job created to handle the state transition as an asynchronous operation. The client should register for the WMI event class MSFT_StorageJobEvent or poll the job queue to determine the status of the job and whether or not the operation was successful.</para>
			/// </summary>
			public string CreatedStorageJob {
				get {
					return ManagementBaseObject[@"CreatedStorageJob"] as string;
				}
				set {
					ManagementBaseObject[@"CreatedStorageJob"] = value;
				}
			}
		
			/// <summary>
			/// <para>This output parameter provides an embedded instance of the class <c>MSFT_VirtualDisk</c>.</para>
			/// </summary>
			public MSFT_VirtualDisk CreatedVirtualDisk {
				get {
					return ManagementBaseObject[@"CreatedVirtualDisk"] as MSFT_VirtualDisk;
				}
				set {
					ManagementBaseObject[@"CreatedVirtualDisk"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ExtendedStatus</c> property defines an array  of zero or more additional status values representing the  extended result status of the operation.</para>
			/// </summary>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject[@"ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject[@"ExtendedStatus"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ReturnValue</c> property defines the result status of the operation. If the method completes successfully, the return value is <c>0</c>. This value can also be one of the standard error codes defined by Windows (<c>Winerror.h, Ntstatus.h</c>) or one of the return codes defined in the MSFT_StorageSetting class.</para>
			/// </summary>
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
		#endregion
		
			public MSFT_VirtualDisk_CreateCloneReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		/// <summary>
		/// <para>Output class for <see cref="Resize"/>.</para>
		/// </summary>
		public class MSFT_VirtualDisk_ResizeReturnValue {
			/// <summary>
			/// <para>Returns the <see cref="System.Management.ManagementBaseObject"/> object used to read the method output parameters.</para>
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

		#region Output class properties
			/// <summary>
			/// <para>This optional output parameter is zero or more WMI paths. If <b>RunAsJob</b> is True then the CreatedStorageJob contains a reference to a storage job created to handle the state transition as an asynchronous operation. The client should register for the WMI event class MSFT_StorageJobEvent or poll the job queue to determine the status of the job and whether or not the operation was successful.</para>
			/// </summary>
			public string CreatedStorageJob {
				get {
					return ManagementBaseObject[@"CreatedStorageJob"] as string;
				}
				set {
					ManagementBaseObject[@"CreatedStorageJob"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ExtendedStatus</c> property defines an array  of zero or more additional status values representing the  extended result status of the operation.</para>
			/// </summary>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject[@"ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject[@"ExtendedStatus"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ReturnValue</c> property defines the result status of the operation. If the method completes successfully, the return value is <c>0</c>. This value can also be one of the standard error codes defined by Windows (<c>Winerror.h, Ntstatus.h</c>) or one of the return codes defined in the MSFT_StorageSetting class.</para>
			/// </summary>
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>Size</c> property specifies the total capacity of this virtual disk, in bytes.</para>
			/// </summary>
			public System.Nullable<ulong> Size {
				get {
					return ManagementBaseObject[@"Size"] as System.Nullable<ulong>;
				}
				set {
					ManagementBaseObject[@"Size"] = value;
				}
			}
		#endregion
		
			public MSFT_VirtualDisk_ResizeReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		/// <summary>
		/// <para>Output class for <see cref="Repair"/>.</para>
		/// </summary>
		public class MSFT_VirtualDisk_RepairReturnValue {
			/// <summary>
			/// <para>Returns the <see cref="System.Management.ManagementBaseObject"/> object used to read the method output parameters.</para>
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

		#region Output class properties
			/// <summary>
			/// <para>This optional output parameter is zero or more WMI paths. If <b>RunAsJob</b> is True then the CreatedStorageJob contains a reference to a storage job created to handle the state transition as an asynchronous operation. The client should register for the WMI event class MSFT_StorageJobEvent or poll the job queue to determine the status of the job and whether or not the operation was successful.</para>
			/// </summary>
			public string CreatedStorageJob {
				get {
					return ManagementBaseObject[@"CreatedStorageJob"] as string;
				}
				set {
					ManagementBaseObject[@"CreatedStorageJob"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ExtendedStatus</c> property defines an array  of zero or more additional status values representing the  extended result status of the operation.</para>
			/// </summary>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject[@"ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject[@"ExtendedStatus"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ReturnValue</c> property defines the result status of the operation. If the method completes successfully, the return value is <c>0</c>. This value can also be one of the standard error codes defined by Windows (<c>Winerror.h, Ntstatus.h</c>) or one of the return codes defined in the MSFT_StorageSetting class.</para>
			/// </summary>
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
		#endregion
		
			public MSFT_VirtualDisk_RepairReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		/// <summary>
		/// <para>Output class for <see cref="GetSecurityDescriptor"/>.</para>
		/// </summary>
		public class MSFT_VirtualDisk_GetSecurityDescriptorReturnValue {
			/// <summary>
			/// <para>Returns the <see cref="System.Management.ManagementBaseObject"/> object used to read the method output parameters.</para>
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

		#region Output class properties
			/// <summary>
			/// <para>The <c>ExtendedStatus</c> property defines an array  of zero or more additional status values representing the  extended result status of the operation.</para>
			/// </summary>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject[@"ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject[@"ExtendedStatus"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ReturnValue</c> property defines the result status of the operation. If the method completes successfully, the return value is <c>0</c>. This value can also be one of the standard error codes defined by Windows (<c>Winerror.h, Ntstatus.h</c>) or one of the return codes defined in the MSFT_StorageSetting class.</para>
			/// </summary>
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>SecurityDescriptor</c> output parameter is the security descriptor of this virtual disk object.</para>
			/// </summary>
			public string SecurityDescriptor {
				get {
					return ManagementBaseObject[@"SecurityDescriptor"] as string;
				}
				set {
					ManagementBaseObject[@"SecurityDescriptor"] = value;
				}
			}
		#endregion
		
			public MSFT_VirtualDisk_GetSecurityDescriptorReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		/// <summary>
		/// <para>Output class for <see cref="SetSecurityDescriptor"/>.</para>
		/// </summary>
		public class MSFT_VirtualDisk_SetSecurityDescriptorReturnValue {
			/// <summary>
			/// <para>Returns the <see cref="System.Management.ManagementBaseObject"/> object used to read the method output parameters.</para>
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

		#region Output class properties
			/// <summary>
			/// <para>The <c>ExtendedStatus</c> property defines an array  of zero or more additional status values representing the  extended result status of the operation.</para>
			/// </summary>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject[@"ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject[@"ExtendedStatus"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ReturnValue</c> property defines the result status of the operation. If the method completes successfully, the return value is <c>0</c>. This value can also be one of the standard error codes defined by Windows (<c>Winerror.h, Ntstatus.h</c>) or one of the return codes defined in the MSFT_StorageSetting class.</para>
			/// </summary>
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
		#endregion
		
			public MSFT_VirtualDisk_SetSecurityDescriptorReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		/// <summary>
		/// <para>Output class for <see cref="SetFriendlyName"/>.</para>
		/// </summary>
		public class MSFT_VirtualDisk_SetFriendlyNameReturnValue {
			/// <summary>
			/// <para>Returns the <see cref="System.Management.ManagementBaseObject"/> object used to read the method output parameters.</para>
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

		#region Output class properties
			/// <summary>
			/// <para>The <c>ExtendedStatus</c> property defines an array  of zero or more additional status values representing the  extended result status of the operation.</para>
			/// </summary>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject[@"ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject[@"ExtendedStatus"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ReturnValue</c> property defines the result status of the operation. If the method completes successfully, the return value is <c>0</c>. This value can also be one of the standard error codes defined by Windows (<c>Winerror.h, Ntstatus.h</c>) or one of the return codes defined in the MSFT_StorageSetting class.</para>
			/// </summary>
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
		#endregion
		
			public MSFT_VirtualDisk_SetFriendlyNameReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		/// <summary>
		/// <para>Output class for <see cref="SetUsage"/>.</para>
		/// </summary>
		public class MSFT_VirtualDisk_SetUsageReturnValue {
			/// <summary>
			/// <para>Returns the <see cref="System.Management.ManagementBaseObject"/> object used to read the method output parameters.</para>
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

		#region Output class properties
			/// <summary>
			/// <para>The <c>ExtendedStatus</c> property defines an array  of zero or more additional status values representing the  extended result status of the operation.</para>
			/// </summary>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject[@"ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject[@"ExtendedStatus"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ReturnValue</c> property defines the result status of the operation. If the method completes successfully, the return value is <c>0</c>. This value can also be one of the standard error codes defined by Windows (<c>Winerror.h, Ntstatus.h</c>) or one of the return codes defined in the MSFT_StorageSetting class.</para>
			/// </summary>
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
		#endregion
		
			public MSFT_VirtualDisk_SetUsageReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		/// <summary>
		/// <para>Output class for <see cref="SetAttributes"/>.</para>
		/// </summary>
		public class MSFT_VirtualDisk_SetAttributesReturnValue {
			/// <summary>
			/// <para>Returns the <see cref="System.Management.ManagementBaseObject"/> object used to read the method output parameters.</para>
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

		#region Output class properties
			/// <summary>
			/// <para>The <c>ExtendedStatus</c> property defines an array  of zero or more additional status values representing the  extended result status of the operation.</para>
			/// </summary>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject[@"ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject[@"ExtendedStatus"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ReturnValue</c> property defines the result status of the operation. If the method completes successfully, the return value is <c>0</c>. This value can also be one of the standard error codes defined by Windows (<c>Winerror.h, Ntstatus.h</c>) or one of the return codes defined in the MSFT_StorageSetting class.</para>
			/// </summary>
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
		#endregion
		
			public MSFT_VirtualDisk_SetAttributesReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		/// <summary>
		/// <para>Output class for <see cref="Attach"/>.</para>
		/// </summary>
		public class MSFT_VirtualDisk_AttachReturnValue {
			/// <summary>
			/// <para>Returns the <see cref="System.Management.ManagementBaseObject"/> object used to read the method output parameters.</para>
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

		#region Output class properties
			/// <summary>
			/// <para>The <c>ExtendedStatus</c> property defines an array  of zero or more additional status values representing the  extended result status of the operation.</para>
			/// </summary>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject[@"ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject[@"ExtendedStatus"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ReturnValue</c> property defines the result status of the operation. If the method completes successfully, the return value is <c>0</c>. This value can also be one of the standard error codes defined by Windows (<c>Winerror.h, Ntstatus.h</c>) or one of the return codes defined in the MSFT_StorageSetting class.</para>
			/// </summary>
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
		#endregion
		
			public MSFT_VirtualDisk_AttachReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		/// <summary>
		/// <para>Output class for <see cref="Detach"/>.</para>
		/// </summary>
		public class MSFT_VirtualDisk_DetachReturnValue {
			/// <summary>
			/// <para>Returns the <see cref="System.Management.ManagementBaseObject"/> object used to read the method output parameters.</para>
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

		#region Output class properties
			/// <summary>
			/// <para>The <c>ExtendedStatus</c> property defines an array  of zero or more additional status values representing the  extended result status of the operation.</para>
			/// </summary>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject[@"ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject[@"ExtendedStatus"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ReturnValue</c> property defines the result status of the operation. If the method completes successfully, the return value is <c>0</c>. This value can also be one of the standard error codes defined by Windows (<c>Winerror.h, Ntstatus.h</c>) or one of the return codes defined in the MSFT_StorageSetting class.</para>
			/// </summary>
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
		#endregion
		
			public MSFT_VirtualDisk_DetachReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		/// <summary>
		/// <para>Output class for <see cref="AddPhysicalDisk"/>.</para>
		/// </summary>
		public class MSFT_VirtualDisk_AddPhysicalDiskReturnValue {
			/// <summary>
			/// <para>Returns the <see cref="System.Management.ManagementBaseObject"/> object used to read the method output parameters.</para>
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

		#region Output class properties
			/// <summary>
			/// <para>This optional output parameter is zero or more WMI paths. If <b>RunAsJob</b> is True then the CreatedStorageJob contains a reference to a storage job created to handle the state transition as an asynchronous operation. The client should register for the WMI event class MSFT_StorageJobEvent or poll the job queue to determine the status of the job and whether or not the operation was successful.</para>
			/// </summary>
			public string CreatedStorageJob {
				get {
					return ManagementBaseObject[@"CreatedStorageJob"] as string;
				}
				set {
					ManagementBaseObject[@"CreatedStorageJob"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ExtendedStatus</c> property defines an array  of zero or more additional status values representing the  extended result status of the operation.</para>
			/// </summary>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject[@"ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject[@"ExtendedStatus"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ReturnValue</c> property defines the result status of the operation. If the method completes successfully, the return value is <c>0</c>. This value can also be one of the standard error codes defined by Windows (<c>Winerror.h, Ntstatus.h</c>) or one of the return codes defined in the MSFT_StorageSetting class.</para>
			/// </summary>
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
		#endregion
		
			public MSFT_VirtualDisk_AddPhysicalDiskReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		/// <summary>
		/// <para>Output class for <see cref="RemovePhysicalDisk"/>.</para>
		/// </summary>
		public class MSFT_VirtualDisk_RemovePhysicalDiskReturnValue {
			/// <summary>
			/// <para>Returns the <see cref="System.Management.ManagementBaseObject"/> object used to read the method output parameters.</para>
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

		#region Output class properties
			/// <summary>
			/// <para>This optional output parameter is zero or more WMI paths. If <b>RunAsJob</b> is True then the CreatedStorageJob contains a reference to a storage job created to handle the state transition as an asynchronous operation. The client should register for the WMI event class MSFT_StorageJobEvent or poll the job queue to determine the status of the job and whether or not the operation was successful.</para>
			/// </summary>
			public string CreatedStorageJob {
				get {
					return ManagementBaseObject[@"CreatedStorageJob"] as string;
				}
				set {
					ManagementBaseObject[@"CreatedStorageJob"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ExtendedStatus</c> property defines an array  of zero or more additional status values representing the  extended result status of the operation.</para>
			/// </summary>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject[@"ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject[@"ExtendedStatus"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ReturnValue</c> property defines the result status of the operation. If the method completes successfully, the return value is <c>0</c>. This value can also be one of the standard error codes defined by Windows (<c>Winerror.h, Ntstatus.h</c>) or one of the return codes defined in the MSFT_StorageSetting class.</para>
			/// </summary>
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
		#endregion
		
			public MSFT_VirtualDisk_RemovePhysicalDiskReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		/// <summary>
		/// <para>Output class for <see cref="CreateReplica"/>.</para>
		/// </summary>
		public class MSFT_VirtualDisk_CreateReplicaReturnValue {
			/// <summary>
			/// <para>Returns the <see cref="System.Management.ManagementBaseObject"/> object used to read the method output parameters.</para>
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

		#region Output class properties
			/// <summary>
			/// <para>The <c>CreatedReplicaPeer</c> output parameter specifies the <c>MSFT_ReplicaPeer</c> object of the created replica relationship.</para>
			/// </summary>
			public MSFT_ReplicaPeer CreatedReplicaPeer {
				get {
					return ManagementBaseObject[@"CreatedReplicaPeer"] as MSFT_ReplicaPeer;
				}
				set {
					ManagementBaseObject[@"CreatedReplicaPeer"] = value;
				}
			}
		
			/// <summary>
			/// <para>This optional output parameter is zero or more WMI paths. If <b>RunAsJob</b> is True then the CreatedStorageJob contains a reference to a storage job created to handle the state transition as an asynchronous operation. The client should register for the WMI event class MSFT_StorageJobEvent or poll the job queue to determine the status of the job and whether or not the operation was successful.</para>
			/// </summary>
			public string CreatedStorageJob {
				get {
					return ManagementBaseObject[@"CreatedStorageJob"] as string;
				}
				set {
					ManagementBaseObject[@"CreatedStorageJob"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ExtendedStatus</c> property defines an array  of zero or more additional status values representing the  extended result status of the operation.</para>
			/// </summary>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject[@"ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject[@"ExtendedStatus"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ReturnValue</c> property defines the result status of the operation. If the method completes successfully, the return value is <c>0</c>. This value can also be one of the standard error codes defined by Windows (<c>Winerror.h, Ntstatus.h</c>) or one of the return codes defined in the MSFT_StorageSetting class.</para>
			/// </summary>
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
		#endregion
		
			public MSFT_VirtualDisk_CreateReplicaReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		/// <summary>
		/// <para>Output class for <see cref="SetReplicationRelationship"/>.</para>
		/// </summary>
		public class MSFT_VirtualDisk_SetReplicationRelationshipReturnValue {
			/// <summary>
			/// <para>Returns the <see cref="System.Management.ManagementBaseObject"/> object used to read the method output parameters.</para>
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

		#region Output class properties
			/// <summary>
			/// <para>This optional output parameter is zero or more WMI paths. If <b>RunAsJob</b> is True then the CreatedStorageJob contains a reference to a storage job created to handle the state transition as an asynchronous operation. The client should register for the WMI event class MSFT_StorageJobEvent or poll the job queue to determine the status of the job and whether or not the operation was successful.</para>
			/// </summary>
			public string CreatedStorageJob {
				get {
					return ManagementBaseObject[@"CreatedStorageJob"] as string;
				}
				set {
					ManagementBaseObject[@"CreatedStorageJob"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ExtendedStatus</c> property defines an array  of zero or more additional status values representing the  extended result status of the operation.</para>
			/// </summary>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject[@"ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject[@"ExtendedStatus"] = value;
				}
			}
		
			/// <summary>
			/// <para>The <c>ReturnValue</c> property defines the result status of the operation. If the method completes successfully, the return value is <c>0</c>. This value can also be one of the standard error codes defined by Windows (<c>Winerror.h, Ntstatus.h</c>) or one of the return codes defined in the MSFT_StorageSetting class.</para>
			/// </summary>
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject[@"ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject[@"ReturnValue"] = value;
				}
			}
		#endregion
		
			public MSFT_VirtualDisk_SetReplicationRelationshipReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}
	}
}
