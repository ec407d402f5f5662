using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
	///<Summary>
	/// <para>To provide data management for provisioned storage, the class <B>MSFT_Disk</B> is created by the provider when storage is provisioned and removed when storage
	/// is deprovisioned. Any change to the configuration, state, or status of a storage resource is represented within this object at the time when the change occurs.</para>
	///  <para>Automatically generated from the &lt;see cref="Microsoft.Management.Infrastructure.CimClass"/&gt; CimClass.</para>
	///  <remarks>
	///   <para> The following excerpt details the unmapped keywords.</para>
	///   <para> Keyword: critical, Used to describe a critical set of parameters.</para>
	///   <para> Keyword: displayname, Used to describe the display name for a UI element.</para>
	///   <para> Keyword: increment, Used to describe an incrementing enumeration</para>
	///   <para> Keyword: range, Used to describe a range constraint on a numeric parameter.</para>
	///   <para> Keyword: required, Used to describe a reqired parameter on a property, method, or method argument.</para>
	///  </remarks>
	///</Summary>
	public class MSFT_Disk {
		/// <summary>
		/// <para>Gets or sets an instance of <see cref="ManagementObject" /> class that backs this entity.</para>
		///<para>Automatically generated from the &lt;see cref="Microsoft.Management.Infrastructure.CimClass"/&gt; CimClass.</para>
		/// </summary>
		public ManagementObject ManagementObject { get; set; }
		///<Summary>
		/// <para>The property defines the total number of bytes across all partitions on this disk.</para>
		///  <para> This property returns the value of "BYTES" from 1.5.3 Standard Units.</para>
		///   <para> This value represents the size in bytes when the unit multiplier is 2^0.</para>
		///   <para> This property shall be assigned a value greater than or equal to 0, and less than or equal to 1.8446744e+19.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "AllocatedSize" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<ulong> AllocatedSize {
			get {
				return ManagementObject["AllocatedSize"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["AllocatedSize"] =  value;
			}
		}
		///<Summary>
		/// <para>The property indicates whether or not this disk is intended to be bootable.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "BootFromDisk" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<bool> BootFromDisk {
			get {
				return ManagementObject["BootFromDisk"] as System.Nullable<bool>;
			}
			set {
				ManagementObject["BootFromDisk"] =  value;
			}
		}
		///<Summary>
		/// <para>The property defines the type of bus to which the storage resource is connected.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "BusType" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<uint> BusType {
			get {
				return ManagementObject["BusType"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["BusType"] =  value;
			}
		}
		///<Summary>
		/// <para>The property contains the device's firmware version, as reported by the device.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "FirmwareVersion" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public string FirmwareVersion {
			get {
				return ManagementObject["FirmwareVersion"] as string;
			}
			set {
				ManagementObject["FirmwareVersion"] =  value;
			}
		}
		///<Summary>
		/// <para>The property is a user-friendly name, which might be the model name for the resource provided by the vendor</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "FriendlyName" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public string FriendlyName {
			get {
				return ManagementObject["FriendlyName"] as string;
			}
			set {
				ManagementObject["FriendlyName"] =  value;
			}
		}
		///<Summary>
		/// <para>The property defines the unique identifier for a disk object. This is a GPT unique identifier for GPT disk and a MBR signature and location for an MBR disk.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "Guid" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public string Guid {
			get {
				return ManagementObject["Guid"] as string;
			}
			set {
				ManagementObject["Guid"] =  value;
			}
		}
		///<Summary>
		/// <para>The property defines a device's current health status.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "HealthStatus" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<uint> HealthStatus {
			get {
				return ManagementObject["HealthStatus"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["HealthStatus"] =  value;
			}
		}
		///<Summary>
		/// <para>The property indicates if the disk is a boot disk.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "IsBoot" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<bool> IsBoot {
			get {
				return ManagementObject["IsBoot"] as System.Nullable<bool>;
			}
			set {
				ManagementObject["IsBoot"] =  value;
			}
		}
		///<Summary>
		/// <para>The property indicates if the disk is part of a failover cluster.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "IsClustered" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<bool> IsClustered {
			get {
				return ManagementObject["IsClustered"] as System.Nullable<bool>;
			}
			set {
				ManagementObject["IsClustered"] =  value;
			}
		}
		///<Summary>
		/// <para>The property indicates if the disk is a member of a highly available storage group.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "IsHighlyAvailable" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<bool> IsHighlyAvailable {
			get {
				return ManagementObject["IsHighlyAvailable"] as System.Nullable<bool>;
			}
			set {
				ManagementObject["IsHighlyAvailable"] =  value;
			}
		}
		///<Summary>
		/// <para>The property indicates if the disk's partitions are no longer recognized by the OS, for example, because the disk contains no recognizable OS partitions. In such cases, an offline reason is required to explain why the partitions aren't recognized by the OS.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "IsOffline" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<bool> IsOffline {
			get {
				return ManagementObject["IsOffline"] as System.Nullable<bool>;
			}
			set {
				ManagementObject["IsOffline"] =  value;
			}
		}
		///<Summary>
		/// <para>The property indicates if the disk is configured as read-only.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "IsReadOnly" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<bool> IsReadOnly {
			get {
				return ManagementObject["IsReadOnly"] as System.Nullable<bool>;
			}
			set {
				ManagementObject["IsReadOnly"] =  value;
			}
		}
		///<Summary>
		/// <para>The property indicates if the disk is part of a scale-out file server storage group.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "IsScaleOut" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<bool> IsScaleOut {
			get {
				return ManagementObject["IsScaleOut"] as System.Nullable<bool>;
			}
			set {
				ManagementObject["IsScaleOut"] =  value;
			}
		}
		///<Summary>
		/// <para>The property indicates if the disk is a system disk.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "IsSystem" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<bool> IsSystem {
			get {
				return ManagementObject["IsSystem"] as System.Nullable<bool>;
			}
			set {
				ManagementObject["IsSystem"] =  value;
			}
		}
		///<Summary>
		/// <para>The property reports the largest free extent (in bytes) available and eligible for repartioning. This value indicates the maximum size for a partition that can be created without deleting or resizing existing partitions (any available space on MSR partitions is excluded).</para>
		///  <para> This property returns the value of "BYTES" from 1.5.3 Standard Units.</para>
		///   <para> This value represents the size in bytes when the unit multiplier is 2^0.</para>
		///   <para> This property shall be assigned a value greater than or equal to 0, and less than or equal to 1.8446744e+19.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "LargestFreeExtent" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<ulong> LargestFreeExtent {
			get {
				return ManagementObject["LargestFreeExtent"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["LargestFreeExtent"] =  value;
			}
		}
		///<Summary>
		/// <para>The property reports the physical location of the device in the inner storage architecture.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "Location" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public string Location {
			get {
				return ManagementObject["Location"] as string;
			}
			set {
				ManagementObject["Location"] =  value;
			}
		}
		///<Summary>
		/// <para>The property indicates the logical sector size on this disk. DISKSIZE is divisible by LogicalSectorSize.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "LogicalSectorSize" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<uint> LogicalSectorSize {
			get {
				return ManagementObject["LogicalSectorSize"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["LogicalSectorSize"] =  value;
			}
		}
		///<Summary>
		/// <para>The property indicates the manufacturer of the device as reported by the storage device.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "Manufacturer" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public string Manufacturer {
			get {
				return ManagementObject["Manufacturer"] as string;
			}
			set {
				ManagementObject["Manufacturer"] =  value;
			}
		}
		///<Summary>
		/// <para>The property indicates the friendly name of the device provided by the storage device.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "Model" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public string Model {
			get {
				return ManagementObject["Model"] as string;
			}
			set {
				ManagementObject["Model"] =  value;
			}
		}
		///<Summary>
		/// <para>The property defines the disk number of this disk. Disks are sequentially numbered starting at 0.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "Number" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<uint> Number {
			get {
				return ManagementObject["Number"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["Number"] =  value;
			}
		}
		///<Summary>
		/// <para>The property indicates the number of partitions found on this disk.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "NumberOfPartitions" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<uint> NumberOfPartitions {
			get {
				return ManagementObject["NumberOfPartitions"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["NumberOfPartitions"] =  value;
			}
		}
		///<Summary>
		/// <para>The property contains a pointer to the object representing this disk.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "ObjectId" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public string ObjectId {
			get {
				return ManagementObject["ObjectId"] as string;
			}
			set {
				ManagementObject["ObjectId"] =  value;
			}
		}
		///<Summary>
		/// <para>If this disk object is marked in an offline state by the administrator then this property shall specify why the object is offline.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "OfflineReason" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<uint> OfflineReason {
			get {
				return ManagementObject["OfflineReason"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["OfflineReason"] =  value;
			}
		}
		///<Summary>
		/// <para>The property defines the operational status of the device. When the operational status is 'OK' the existing IO and metadata operations are proceeding at full bandwidth and capacity and operations can be safely performed.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "OperationalStatus" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<uint>[] OperationalStatus {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["OperationalStatus"]);
			}
			set {
				ManagementObject["OperationalStatus"] =  value;
			}
		}
		///<Summary>
		/// <para>The property defines the partition style of the disk.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "PartitionStyle" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<uint> PartitionStyle {
			get {
				return ManagementObject["PartitionStyle"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["PartitionStyle"] =  value;
			}
		}
		///<Summary>
		/// <para>The property reports the provider class for the pass-through device object. Uses PassThroughJobHandle to pass information to this provider.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "PassThroughClass" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public string PassThroughClass {
			get {
				return ManagementObject["PassThroughClass"] as string;
			}
			set {
				ManagementObject["PassThroughClass"] =  value;
			}
		}
		///<Summary>
		/// <para>The property reports pass-through job handles. Use this handle to pass information to a pass-through device provider.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "PassThroughIds" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public string PassThroughIds {
			get {
				return ManagementObject["PassThroughIds"] as string;
			}
			set {
				ManagementObject["PassThroughIds"] =  value;
			}
		}
		///<Summary>
		/// <para>The property reports the namespace for the pass-through device object. If you use the pass-through class field,this is still needed. Use this information with PassThroughJobHandle to address the object.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "PassThroughNamespace" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public string PassThroughNamespace {
			get {
				return ManagementObject["PassThroughNamespace"] as string;
			}
			set {
				ManagementObject["PassThroughNamespace"] =  value;
			}
		}
		///<Summary>
		/// <para>The property reports the location of the WMI server for the external pass-through device object. HealthStatus shall be 'Unhealthy (5)' when not in the default namespace &amp; PassThroughNamespace &amp; PassThroughClass are not empty. When either the provider is missing from the current namespace or the service isn't running, HealthStatus shall be 'Unhealthy' and PassThroughServerIsMissing shall indicate why the health of this resource is not OK.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "PassThroughServer" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public string PassThroughServer {
			get {
				return ManagementObject["PassThroughServer"] as string;
			}
			set {
				ManagementObject["PassThroughServer"] =  value;
			}
		}
		///<Summary>
		/// <para>The property contains the origin identifiers for the provider-related path name for this object.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "Path" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public string Path {
			get {
				return ManagementObject["Path"] as string;
			}
			set {
				ManagementObject["Path"] =  value;
			}
		}
		///<Summary>
		/// <para>The property indicates the physical sector size as reported by the storage device.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "PhysicalSectorSize" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<uint> PhysicalSectorSize {
			get {
				return ManagementObject["PhysicalSectorSize"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["PhysicalSectorSize"] =  value;
			}
		}
		///<Summary>
		/// <para>The property defines the provisioning type of the disk.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "ProvisioningType" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<uint> ProvisioningType {
			get {
				return ManagementObject["ProvisioningType"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["ProvisioningType"] =  value;
			}
		}
		///<Summary>
		/// <para>The property specifies the manufacturer assigned serial number as reported by the storage device.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "SerialNumber" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public string SerialNumber {
			get {
				return ManagementObject["SerialNumber"] as string;
			}
			set {
				ManagementObject["SerialNumber"] =  value;
			}
		}
		///<Summary>
		/// <para>For MBR disks, this property defines the disk signature.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "Signature" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<uint> Signature {
			get {
				return ManagementObject["Signature"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["Signature"] =  value;
			}
		}
		///<Summary>
		/// <para>The property defines the total number of bytes across all partitions on this disk.</para>
		///  <para> This property returns the value of "BYTES" from 1.5.3 Standard Units.</para>
		///   <para> This value represents the size in bytes when the unit multiplier is 2^0.</para>
		///   <para> This property shall be assigned a value greater than or equal to 0, and less than or equal to 1.8446744e+19.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "Size" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<ulong> Size {
			get {
				return ManagementObject["Size"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["Size"] =  value;
			}
		}
		///<Summary>
		/// <para>The property defines the unique identifier for a disk object. This is a GPT unique identifier for GPT disk and a MBR signature and location for an MBR disk.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "UniqueId" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public string UniqueId {
			get {
				return ManagementObject["UniqueId"] as string;
			}
			set {
				ManagementObject["UniqueId"] =  value;
			}
		}
		///<Summary>
		/// <para>The property specifies the physical device GUID format identifier. For NVMe devices, this is EUI64.</para>
		///  <para>SupportAccess: READ</para>
		///   <para>Automatically generated from CIM element "UniqueIdFormat" in class "MSFT_Disk".</para>
		/// <para>Getter returns SupportAccess.READ property.</para>
		/// <para>Setter sets SupportAccess.WRITE property.</para>
		///</Summary>
		public System.Nullable<uint> UniqueIdFormat {
			get {
				return ManagementObject["UniqueIdFormat"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["UniqueIdFormat"] =  value;
			}
		}
		/// <summary>
		/// <para>Creates a new instance of the <see cref="MSFT_Disk" /> class.</para>
		/// </summary>
		/// <param name="obj">The <see cref="ManagementObject" />that is wrapped and backed by this entity.</param>
		public MSFT_Disk(ManagementObject obj) {
			ManagementObject = obj;
		}
		/// <summary>
		/// <para>Synchronously gets all instances of MSFT_Disk CIM class.</para>
		/// </summary>
		/// <param name="filter">WQL fragment to filter the objects. ';' characters are not allowed!</param>
		/// <returns>List of instances of MSFT_Disk CIM class.</returns>
		/// <exception cref="ManagementException">
		/// <para>Thrown when underlying system error occurs.</para>
		///      </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// <para>Thrown when user is not authorized to perform the requested operation.</para>
		/// </exception>
		public static IList<MSFT_Disk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<MSFT_Disk> items = new List<MSFT_Disk>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			var queryString = "select * from MSFT_Disk";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject queryObj in searcher.Get()) {
				items.Add(new MSFT_Disk(queryObj));
			}
			return items;
		}
		/// <summary>
		/// <para>Method CreatePartition.</para>
		/// <para>Automatically generated from CIM element "CreatePartition" on class "MSFT_Disk".</para>
		/// </summary>
		/// <returns>Instance of MSFT_Disk_CreatePartitionReturnValue.</returns>
		/// <exception cref="ManagementException">
		/// <para>Thrown when underlying system error occurs.</para>
		///      </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// <para>Thrown when user is not authorized to perform the requested operation.</para>
		/// </exception>
		public MSFT_Disk_CreatePartitionReturnValue CreatePartition(System.Nullable<uint> Alignment, System.Nullable<bool> AssignDriveLetter, System.Nullable<char> DriveLetter, string GptType, System.Nullable<bool> IsActive, System.Nullable<bool> IsHidden, System.Nullable<uint> MbrType, System.Nullable<ulong> Offset, System.Nullable<ulong> Size, System.Nullable<bool> UseMaximumSize )
		{
			ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("CreatePartition");
			methodParams["Alignment"] = Alignment;
			methodParams["AssignDriveLetter"] = AssignDriveLetter;
			methodParams["DriveLetter"] = DriveLetter;
			methodParams["GptType"] = GptType;
			methodParams["IsActive"] = IsActive;
			methodParams["IsHidden"] = IsHidden;
			methodParams["MbrType"] = MbrType;
			methodParams["Offset"] = Offset;
			methodParams["Size"] = Size;
			methodParams["UseMaximumSize"] = UseMaximumSize;
			return new MSFT_Disk_CreatePartitionReturnValue(ManagementObject.InvokeMethod("CreatePartition", methodParams, null));
		}
		/// <summary>
		/// <para>Method Initialize.</para>
		/// <para>Automatically generated from CIM element "Initialize" on class "MSFT_Disk".</para>
		/// </summary>
		/// <returns>Instance of MSFT_Disk_InitializeReturnValue.</returns>
		/// <exception cref="ManagementException">
		/// <para>Thrown when underlying system error occurs.</para>
		///      </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// <para>Thrown when user is not authorized to perform the requested operation.</para>
		/// </exception>
		public MSFT_Disk_InitializeReturnValue Initialize(System.Nullable<uint> PartitionStyle)
		{
			ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("Initialize");
			methodParams["PartitionStyle"] = PartitionStyle;
			return new MSFT_Disk_InitializeReturnValue(ManagementObject.InvokeMethod("Initialize", methodParams, null));
		}
		/// <summary>
		/// <para>Method Clear.</para>
		/// <para>Automatically generated from CIM element "Clear" on class "MSFT_Disk".</para>
		/// </summary>
		/// <returns>Instance of MSFT_Disk_ClearReturnValue.</returns>
		/// <exception cref="ManagementException">
		/// <para>Thrown when underlying system error occurs.</para>
		///      </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// <para>Thrown when user is not authorized to perform the requested operation.</para>
		/// </exception>
		public MSFT_Disk_ClearReturnValue Clear(System.Nullable<bool> RemoveData, System.Nullable<bool> RemoveOEM, System.Nullable<bool> RunAsJob, System.Nullable<bool> ZeroOutEntireDisk)
		{
			ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("Clear");
			methodParams["RemoveData"] = RemoveData;
			methodParams["RemoveOEM"] = RemoveOEM;
			methodParams["RunAsJob"] = RunAsJob;
			methodParams["ZeroOutEntireDisk"] = ZeroOutEntireDisk;
			return new MSFT_Disk_ClearReturnValue(ManagementObject.InvokeMethod("Clear", methodParams, null));
		}
		/// <summary>
		/// <para>Method ConvertStyle.</para>
		/// <para>Automatically generated from CIM element "ConvertStyle" on class "MSFT_Disk".</para>
		/// </summary>
		/// <returns>Instance of MSFT_Disk_ConvertStyleReturnValue.</returns>
		/// <exception cref="ManagementException">
		/// <para>Thrown when underlying system error occurs.</para>
		///      </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// <para>Thrown when user is not authorized to perform the requested operation.</para>
		/// </exception>
		public MSFT_Disk_ConvertStyleReturnValue ConvertStyle(System.Nullable<uint> PartitionStyle)
		{
			ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("ConvertStyle");
			methodParams["PartitionStyle"] = PartitionStyle;
			return new MSFT_Disk_ConvertStyleReturnValue(ManagementObject.InvokeMethod("ConvertStyle", methodParams, null));
		}
		/// <summary>
		/// <para>Method Offline.</para>
		/// <para>Automatically generated from CIM element "Offline" on class "MSFT_Disk".</para>
		/// </summary>
		/// <returns>Instance of MSFT_Disk_OfflineReturnValue.</returns>
		/// <exception cref="ManagementException">
		/// <para>Thrown when underlying system error occurs.</para>
		///      </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// <para>Thrown when user is not authorized to perform the requested operation.</para>
		/// </exception>
		public MSFT_Disk_OfflineReturnValue Offline()
		{
			ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("Offline");
			return new MSFT_Disk_OfflineReturnValue(ManagementObject.InvokeMethod("Offline", methodParams, null));
		}
		/// <summary>
		/// <para>Method Online.</para>
		/// <para>Automatically generated from CIM element "Online" on class "MSFT_Disk".</para>
		/// </summary>
		/// <returns>Instance of MSFT_Disk_OnlineReturnValue.</returns>
		/// <exception cref="ManagementException">
		/// <para>Thrown when underlying system error occurs.</para>
		///      </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// <para>Thrown when user is not authorized to perform the requested operation.</para>
		/// </exception>
		public MSFT_Disk_OnlineReturnValue Online()
		{
			ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("Online");
			return new MSFT_Disk_OnlineReturnValue(ManagementObject.InvokeMethod("Online", methodParams, null));
		}
		/// <summary>
		/// <para>Method SetAttributes.</para>
		/// <para>Automatically generated from CIM element "SetAttributes" on class "MSFT_Disk".</para>
		/// </summary>
		/// <returns>Instance of MSFT_Disk_SetAttributesReturnValue.</returns>
		/// <exception cref="ManagementException">
		/// <para>Thrown when underlying system error occurs.</para>
		///      </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// <para>Thrown when user is not authorized to perform the requested operation.</para>
		/// </exception>
		public MSFT_Disk_SetAttributesReturnValue SetAttributes(string Guid, System.Nullable<bool> IsReadOnly, System.Nullable<uint> Signature)
		{
			ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SetAttributes");
			methodParams["Guid"] = Guid;
			methodParams["IsReadOnly"] = IsReadOnly;
			methodParams["Signature"] = Signature;
			return new MSFT_Disk_SetAttributesReturnValue(ManagementObject.InvokeMethod("SetAttributes", methodParams, null));
		}
		/// <summary>
		/// <para>Method Refresh.</para>
		/// <para>Automatically generated from CIM element "Refresh" on class "MSFT_Disk".</para>
		/// </summary>
		/// <returns>Instance of MSFT_Disk_RefreshReturnValue.</returns>
		/// <exception cref="ManagementException">
		/// <para>Thrown when underlying system error occurs.</para>
		///      </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// <para>Thrown when user is not authorized to perform the requested operation.</para>
		/// </exception>
		public MSFT_Disk_RefreshReturnValue Refresh()
		{
			ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("Refresh");
			return new MSFT_Disk_RefreshReturnValue(ManagementObject.InvokeMethod("Refresh", methodParams, null));
		}
		/// <summary>
		/// <para>Method CreateVolume.</para>
		/// <para>Automatically generated from CIM element "CreateVolume" on class "MSFT_Disk".</para>
		/// </summary>
		/// <returns>Instance of MSFT_Disk_CreateVolumeReturnValue.</returns>
		/// <exception cref="ManagementException">
		/// <para>Thrown when underlying system error occurs.</para>
		///      </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// <para>Thrown when user is not authorized to perform the requested operation.</para>
		/// </exception>
		public MSFT_Disk_CreateVolumeReturnValue CreateVolume(string AccessPath, System.Nullable<uint> AllocationUnitSize, System.Nullable<uint> FileSystem, string FriendlyName, System.Nullable<bool> RunAsJob)
		{
			ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("CreateVolume");
			methodParams["AccessPath"] = AccessPath;
			methodParams["AllocationUnitSize"] = AllocationUnitSize;
			methodParams["FileSystem"] = FileSystem;
			methodParams["FriendlyName"] = FriendlyName;
			methodParams["RunAsJob"] = RunAsJob;
			return new MSFT_Disk_CreateVolumeReturnValue(ManagementObject.InvokeMethod("CreateVolume", methodParams, null));
		}
		/// <summary>
		/// <para>Method EnableHighAvailability.</para>
		/// <para>Automatically generated from CIM element "EnableHighAvailability" on class "MSFT_Disk".</para>
		/// </summary>
		/// <returns>Instance of MSFT_Disk_EnableHighAvailabilityReturnValue.</returns>
		/// <exception cref="ManagementException">
		/// <para>Thrown when underlying system error occurs.</para>
		///      </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// <para>Thrown when user is not authorized to perform the requested operation.</para>
		/// </exception>
		public MSFT_Disk_EnableHighAvailabilityReturnValue EnableHighAvailability(System.Nullable<bool> RunAsJob, System.Nullable<bool> ScaleOut)
		{
			ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("EnableHighAvailability");
			methodParams["RunAsJob"] = RunAsJob;
			methodParams["ScaleOut"] = ScaleOut;
			return new MSFT_Disk_EnableHighAvailabilityReturnValue(ManagementObject.InvokeMethod("EnableHighAvailability", methodParams, null));
		}
		/// <summary>
		/// <para>Method DisableHighAvailability.</para>
		/// <para>Automatically generated from CIM element "DisableHighAvailability" on class "MSFT_Disk".</para>
		/// </summary>
		/// <returns>Instance of MSFT_Disk_DisableHighAvailabilityReturnValue.</returns>
		/// <exception cref="ManagementException">
		/// <para>Thrown when underlying system error occurs.</para>
		///      </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// <para>Thrown when user is not authorized to perform the requested operation.</para>
		/// </exception>
		public MSFT_Disk_DisableHighAvailabilityReturnValue DisableHighAvailability(System.Nullable<bool> RunAsJob)
		{
			ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("DisableHighAvailability");
			methodParams["RunAsJob"] = RunAsJob;
			return new MSFT_Disk_DisableHighAvailabilityReturnValue(ManagementObject.InvokeMethod("DisableHighAvailability", methodParams, null));
		}
		/// <summary>
		/// <para>Represents the return value of &lt;see cref="MSFT_Disk.CreatePartition" /> method.</para>
		/// </summary>
		public class MSFT_Disk_CreatePartitionReturnValue {
			/// <summary>
			/// <para>Gets the underlying <see cref="ManagementBaseObject" /> object.</para>
			/// </summary>
			public ManagementBaseObject ManagementBaseObject { get; set; }
			public MSFT_Partition CreatedPartition {
				get {
					return ManagementBaseObject["CreatedPartition"] as MSFT_Partition;
				}
				set {
					ManagementBaseObject["CreatedPartition"] =  value;
				}
			}
			/// <remarks>
			/// <para> The following excerpt details the unmapped keywords.</para>
			/// <para> Keyword: EmbeddedInstance.</para>
			/// <para> Keyword: MaxLen.</para>
			/// <para> Keyword: ValueMap.</para>
			/// </remarks>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject["ExtendedStatus"] =  value;
				}
			}
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject["ReturnValue"] =  value;
				}
			}
			public MSFT_Disk_CreatePartitionReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}
		/// <summary>
		/// <para>Represents the return value of &lt;see cref="MSFT_Disk.Initialize" /> method.</para>
		/// </summary>
		public class MSFT_Disk_InitializeReturnValue {
			/// <summary>
			/// <para>Gets the underlying <see cref="ManagementBaseObject" /> object.</para>
			/// </summary>
			public ManagementBaseObject ManagementBaseObject { get; set; }
			/// <remarks>
			/// <para> The following excerpt details the unmapped keywords.</para>
			/// <para> Keyword: EmbeddedInstance.</para>
			/// <para> Keyword: MaxLen.</para>
			/// <para> Keyword: ValueMap.</para>
			/// </remarks>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject["ExtendedStatus"] =  value;
				}
			}
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject["ReturnValue"] =  value;
				}
			}
			public MSFT_Disk_InitializeReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}
		/// <summary>
		/// <para>Represents the return value of &lt;see cref="MSFT_Disk.Clear" /> method.</para>
		/// </summary>
		public class MSFT_Disk_ClearReturnValue {
			/// <summary>
			/// <para>Gets the underlying <see cref="ManagementBaseObject" /> object.</para>
			/// </summary>
			public ManagementBaseObject ManagementBaseObject { get; set; }
			public string CreatedStorageJob {
				get {
					return ManagementBaseObject["CreatedStorageJob"] as string;
				}
				set {
					ManagementBaseObject["CreatedStorageJob"] =  value;
				}
			}
			/// <remarks>
			/// <para> The following excerpt details the unmapped keywords.</para>
			/// <para> Keyword: EmbeddedInstance.</para>
			/// <para> Keyword: MaxLen.</para>
			/// <para> Keyword: ValueMap.</para>
			/// </remarks>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject["ExtendedStatus"] =  value;
				}
			}
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject["ReturnValue"] =  value;
				}
			}
			public MSFT_Disk_ClearReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}
		/// <summary>
		/// <para>Represents the return value of &lt;see cref="MSFT_Disk.ConvertStyle" /> method.</para>
		/// </summary>
		public class MSFT_Disk_ConvertStyleReturnValue {
			/// <summary>
			/// <para>Gets the underlying <see cref="ManagementBaseObject" /> object.</para>
			/// </summary>
			public ManagementBaseObject ManagementBaseObject { get; set; }
			/// <remarks>
			/// <para> The following excerpt details the unmapped keywords.</para>
			/// <para> Keyword: EmbeddedInstance.</para>
			/// <para> Keyword: MaxLen.</para>
			/// <para> Keyword: ValueMap.</para>
			/// </remarks>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject["ExtendedStatus"] =  value;
				}
			}
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject["ReturnValue"] =  value;
				}
			}
			public MSFT_Disk_ConvertStyleReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}
		/// <summary>
		/// <para>Represents the return value of &lt;see cref="MSFT_Disk.Offline" /> method.</para>
		/// </summary>
		public class MSFT_Disk_OfflineReturnValue {
			/// <summary>
			/// <para>Gets the underlying <see cref="ManagementBaseObject" /> object.</para>
			/// </summary>
			public ManagementBaseObject ManagementBaseObject { get; set; }
			/// <remarks>
			/// <para> The following excerpt details the unmapped keywords.</para>
			/// <para> Keyword: EmbeddedInstance.</para>
			/// <para> Keyword: MaxLen.</para>
			/// <para> Keyword: ValueMap.</para>
			/// </remarks>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject["ExtendedStatus"] =  value;
				}
			}
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject["ReturnValue"] =  value;
				}
			}
			public MSFT_Disk_OfflineReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}
		/// <summary>
		/// <para>Represents the return value of &lt;see cref="MSFT_Disk.Online" /> method.</para>
		/// </summary>
		public class MSFT_Disk_OnlineReturnValue {
			/// <summary>
			/// <para>Gets the underlying <see cref="ManagementBaseObject" /> object.</para>
			/// </summary>
			public ManagementBaseObject ManagementBaseObject { get; set; }
			/// <remarks>
			/// <para> The following excerpt details the unmapped keywords.</para>
			/// <para> Keyword: EmbeddedInstance.</para>
			/// <para> Keyword: MaxLen.</para>
			/// <para> Keyword: ValueMap.</para>
			/// </remarks>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject["ExtendedStatus"] =  value;
				}
			}
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject["ReturnValue"] =  value;
				}
			}
			public MSFT_Disk_OnlineReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}
		/// <summary>
		/// <para>Represents the return value of &lt;see cref="MSFT_Disk.SetAttributes" /> method.</para>
		/// </summary>
		public class MSFT_Disk_SetAttributesReturnValue {
			/// <summary>
			/// <para>Gets the underlying <see cref="ManagementBaseObject" /> object.</para>
			/// </summary>
			public ManagementBaseObject ManagementBaseObject { get; set; }
			/// <remarks>
			/// <para> The following excerpt details the unmapped keywords.</para>
			/// <para> Keyword: EmbeddedInstance.</para>
			/// <para> Keyword: MaxLen.</para>
			/// <para> Keyword: ValueMap.</para>
			/// </remarks>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject["ExtendedStatus"] =  value;
				}
			}
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject["ReturnValue"] =  value;
				}
			}
			public MSFT_Disk_SetAttributesReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}
		/// <summary>
		/// <para>Represents the return value of &lt;see cref="MSFT_Disk.Refresh" /> method.</para>
		/// </summary>
		public class MSFT_Disk_RefreshReturnValue {
			/// <summary>
			/// <para>Gets the underlying <see cref="ManagementBaseObject" /> object.</para>
			/// </summary>
			public ManagementBaseObject ManagementBaseObject { get; set; }
			/// <remarks>
			/// <para> The following excerpt details the unmapped keywords.</para>
			/// <para> Keyword: EmbeddedInstance.</para>
			/// <para> Keyword: MaxLen.</para>
			/// <para> Keyword: ValueMap.</para>
			/// </remarks>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject["ExtendedStatus"] =  value;
				}
			}
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject["ReturnValue"] =  value;
				}
			}
			public MSFT_Disk_RefreshReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}
		/// <summary>
		/// <para>Represents the return value of &lt;see cref="MSFT_Disk.CreateVolume" /> method.</para>
		/// </summary>
		public class MSFT_Disk_CreateVolumeReturnValue {
			/// <summary>
			/// <para>Gets the underlying <see cref="ManagementBaseObject" /> object.</para>
			/// </summary>
			public ManagementBaseObject ManagementBaseObject { get; set; }
			public string CreatedStorageJob {
				get {
					return ManagementBaseObject["CreatedStorageJob"] as string;
				}
				set {
					ManagementBaseObject["CreatedStorageJob"] =  value;
				}
			}
			public MSFT_Volume CreatedVolume {
				get {
					return ManagementBaseObject["CreatedVolume"] as MSFT_Volume;
				}
				set {
					ManagementBaseObject["CreatedVolume"] =  value;
				}
			}
			/// <remarks>
			/// <para> The following excerpt details the unmapped keywords.</para>
			/// <para> Keyword: EmbeddedInstance.</para>
			/// <para> Keyword: MaxLen.</para>
			/// <para> Keyword: ValueMap.</para>
			/// </remarks>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject["ExtendedStatus"] =  value;
				}
			}
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject["ReturnValue"] =  value;
				}
			}
			public MSFT_Disk_CreateVolumeReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}
		/// <summary>
		/// <para>Represents the return value of &lt;see cref="MSFT_Disk.EnableHighAvailability" /> method.</para>
		/// </summary>
		public class MSFT_Disk_EnableHighAvailabilityReturnValue {
			/// <summary>
			/// <para>Gets the underlying <see cref="ManagementBaseObject" /> object.</para>
			/// </summary>
			public ManagementBaseObject ManagementBaseObject { get; set; }
			public string CreatedStorageJob {
				get {
					return ManagementBaseObject["CreatedStorageJob"] as string;
				}
				set {
					ManagementBaseObject["CreatedStorageJob"] =  value;
				}
			}
			/// <remarks>
			/// <para> The following excerpt details the unmapped keywords.</para>
			/// <para> Keyword: EmbeddedInstance.</para>
			/// <para> Keyword: MaxLen.</para>
			/// <para> Keyword: ValueMap.</para>
			/// </remarks>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject["ExtendedStatus"] =  value;
				}
			}
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject["ReturnValue"] =  value;
				}
			}
			public MSFT_Disk_EnableHighAvailabilityReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}
		/// <summary>
		/// <para>Represents the return value of &lt;see cref="MSFT_Disk.DisableHighAvailability" /> method.</para>
		/// </summary>
		public class MSFT_Disk_DisableHighAvailabilityReturnValue {
			/// <summary>
			/// <para>Gets the underlying <see cref="ManagementBaseObject" /> object.</para>
			/// </summary>
			public ManagementBaseObject ManagementBaseObject { get; set; }
			public string CreatedStorageJob {
				get {
					return ManagementBaseObject["CreatedStorageJob"] as string;
				}
				set {
					ManagementBaseObject["CreatedStorageJob"] =  value;
				}
			}
			/// <remarks>
			/// <para> The following excerpt details the unmapped keywords.</para>
			/// <para> Keyword: EmbeddedInstance.</para>
			/// <para> Keyword: MaxLen.</para>
			/// <para> Keyword: ValueMap.</para>
			/// </remarks>
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject["ExtendedStatus"] =  value;
				}
			}
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject["ReturnValue"] =  value;
				}
			}
			public MSFT_Disk_DisableHighAvailabilityReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}
	}
}
