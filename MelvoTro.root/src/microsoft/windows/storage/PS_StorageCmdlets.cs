/*
 * Exposes methods of the WMI class PS_StorageCmdlets in Root\Microsoft\Windows\Storage as static
 * C# methods, alongside the instance lookup GetInstances. Each static method follows the same
 * sequence: bind a ManagementClass to the class path on the target machine, fetch that method's
 * input-parameter object, copy the arguments into it by name, invoke the method on the class, and
 * read the output object. Most return ReturnValue as a nullable uint. LaunchProviderHost,
 * CreateVolume and GetStorageReliabilityCounter instead wrap the whole output object in a nested
 * result class whose properties read it by name. The static methods keep no state between calls,
 * and each builds its own ManagementClass.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
	// Functions
	public  class PS_StorageCmdlets
	{
		
		// Property ManagementObject contains the wmi object.
		// returns null if no object are bound!.
	
		public System.Management.ManagementObject ManagementObject {get; set;}

		// Constructor using a management object as parameter
		public PS_StorageCmdlets(System.Management.ManagementObject obj)
		{
			// The object is stored as given; null is accepted here.
			ManagementObject = obj;
		}

		// Static method to retreive a list of objects.
		public static IList<PS_StorageCmdlets> GetInstances (string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			// The list is filled eagerly, so an empty list, not null, comes back when nothing
			// matches.
			List<PS_StorageCmdlets> ret = new List<PS_StorageCmdlets>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" +  computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string query = "select * from PS_StorageCmdlets";
			if (!(System.String.IsNullOrEmpty(filter)))
			{
				// The filter text is appended as raw WQL, e.g. Name = 'a' gives select * from
				// PS_StorageCmdlets where Name = 'a'.
				query += " where " + filter;
			}
			System.Management.ObjectQuery objectquery = new System.Management.ObjectQuery(query);
			using (System.Management.ManagementObjectSearcher objectsearcher = new System.Management.ManagementObjectSearcher(scope,objectquery))
			{
				// The TimeSpan minutes slot receives connectTimeout, so 20 means twenty minutes.
				objectsearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
				using (System.Management.ManagementObjectCollection results = objectsearcher.Get())
				{
					foreach (System.Management.ManagementObject wmi in results)
					{
						ret.Add(new PS_StorageCmdlets(wmi));
					}
				}
			}
			return ret;
		}
		
		// Method SetDisk
		public static System.Nullable<uint> SetDisk(string Guid,MSFT_Disk[][] InputObject,System.Nullable<bool> IsOffline,System.Nullable<bool> IsReadOnly,System.Nullable<uint> Number,System.Nullable<uint> PartitionStyle,string Path,System.Nullable<uint> Signature,string UniqueId,string computerName = ".")
		{
			// The path names the namespace, then a colon, then the class: with "." it reads
			// \\.\Root\Microsoft\Windows\Storage:PS_StorageCmdlets. The class binds on first use,
			// so an unreachable machine fails at GetMethodParameters rather than here.
			System.Management.ManagementClass wmiclass = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:PS_StorageCmdlets");
			// GetMethodParameters returns an input-parameter object shaped after the class's
			// SetDisk definition, and the names written below must match that definition.
			System.Management.ManagementBaseObject wminparams = wmiclass.GetMethodParameters("SetDisk");
			// A null argument is stored as a null value, and each of the nine arguments is written
			// whether or not it is set.
			wminparams["Guid"] = Guid;
			wminparams["InputObject"] = InputObject;
			wminparams["IsOffline"] = IsOffline;
			wminparams["IsReadOnly"] = IsReadOnly;
			wminparams["Number"] = Number;
			wminparams["PartitionStyle"] = PartitionStyle;
			wminparams["Path"] = Path;
			wminparams["Signature"] = Signature;
			wminparams["UniqueId"] = UniqueId;
			// InvokeMethod with null options runs synchronously with default options and returns
			// the output object. ReturnValue is read from that object, and the as cast gives null
			// when the value is null or not a boxed uint, while 0 stays distinct from null.
			return wmiclass.InvokeMethod("SetDisk", wminparams, null)["ReturnValue"] as System.Nullable<uint>;	
		}
			
		// Method SetVolume
		public static System.Nullable<uint> SetVolume(System.Nullable<uint> DedupMode,System.Nullable<char> DriveLetter,string FileSystemLabel,MSFT_Volume[][] InputObject,string NewFileSystemLabel,string Path,string UniqueId,string computerName = ".")
		{
			// Each call constructs a new ManagementClass, so nothing is bound or cached across
			// calls and every call pays the binding cost again.
			System.Management.ManagementClass wmiclass = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:PS_StorageCmdlets");
			System.Management.ManagementBaseObject wminparams = wmiclass.GetMethodParameters("SetVolume");
			wminparams["DedupMode"] = DedupMode;
			// When set, DriveLetter goes in as a boxed char such as 'E'; null leaves the parameter
			// null.
			wminparams["DriveLetter"] = DriveLetter;
			wminparams["FileSystemLabel"] = FileSystemLabel;
			wminparams["InputObject"] = InputObject;
			wminparams["NewFileSystemLabel"] = NewFileSystemLabel;
			wminparams["Path"] = Path;
			wminparams["UniqueId"] = UniqueId;
			// The output object is indexed at once, so a null result from InvokeMethod would throw
			// NullReferenceException here before the cast.
			return wmiclass.InvokeMethod("SetVolume", wminparams, null)["ReturnValue"] as System.Nullable<uint>;	
		}
			
		// Method SetPartition
		public static System.Nullable<uint> SetPartition(string DiskId,System.Nullable<uint> DiskNumber,System.Nullable<char> DriveLetter,string GptType,MSFT_Partition[][] InputObject,System.Nullable<bool> IsActive,System.Nullable<bool> IsHidden,System.Nullable<bool> IsOffline,System.Nullable<bool> IsReadOnly,System.Nullable<uint> MbrType,System.Nullable<char> NewDriveLetter,System.Nullable<bool> NoDefaultDriveLetter,System.Nullable<ulong> Offset,System.Nullable<uint> PartitionNumber,string computerName = ".")
		{
			// SetPartition writes all fourteen of its arguments into the parameter object, null or
			// not.
			System.Management.ManagementClass wmiclass = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:PS_StorageCmdlets");
			System.Management.ManagementBaseObject wminparams = wmiclass.GetMethodParameters("SetPartition");
			wminparams["DiskId"] = DiskId;
			wminparams["DiskNumber"] = DiskNumber;
			wminparams["DriveLetter"] = DriveLetter;
			wminparams["GptType"] = GptType;
			wminparams["InputObject"] = InputObject;
			wminparams["IsActive"] = IsActive;
			wminparams["IsHidden"] = IsHidden;
			wminparams["IsOffline"] = IsOffline;
			wminparams["IsReadOnly"] = IsReadOnly;
			wminparams["MbrType"] = MbrType;
			wminparams["NewDriveLetter"] = NewDriveLetter;
			wminparams["NoDefaultDriveLetter"] = NoDefaultDriveLetter;
			// Offset travels as a boxed ulong, so an offset such as 4294967296, beyond the uint
			// range, is carried without truncation.
			wminparams["Offset"] = Offset;
			wminparams["PartitionNumber"] = PartitionNumber;
			return wmiclass.InvokeMethod("SetPartition", wminparams, null)["ReturnValue"] as System.Nullable<uint>;	
		}
			
		// Method SetPhysicalDisk
		public static System.Nullable<uint> SetPhysicalDisk(string Description,string FriendlyName,MSFT_PhysicalDisk[][] InputObject,System.Nullable<uint> MediaType,string NewFriendlyName,string UniqueId,System.Nullable<uint> Usage,string computerName = ".")
		{
			// Same binding and parameter steps as the other Set methods, here for the
			// SetPhysicalDisk definition.
			System.Management.ManagementClass wmiclass = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:PS_StorageCmdlets");
			System.Management.ManagementBaseObject wminparams = wmiclass.GetMethodParameters("SetPhysicalDisk");
			wminparams["Description"] = Description;
			wminparams["FriendlyName"] = FriendlyName;
			wminparams["InputObject"] = InputObject;
			wminparams["MediaType"] = MediaType;
			wminparams["NewFriendlyName"] = NewFriendlyName;
			wminparams["UniqueId"] = UniqueId;
			wminparams["Usage"] = Usage;
			// Returns only ReturnValue; any other output values of the call stay in the discarded
			// output object.
			return wmiclass.InvokeMethod("SetPhysicalDisk", wminparams, null)["ReturnValue"] as System.Nullable<uint>;	
		}
			
		// Method SetStoragePool
		public static System.Nullable<uint> SetStoragePool(System.Nullable<bool> AutoWriteCacheSize,System.Nullable<bool> ClearOnDeallocate,System.Nullable<bool> EnclosureAwareDefault,System.Nullable<uint> FaultDomainAwarenessDefault,string FriendlyName,MSFT_StoragePool[][] InputObject,System.Nullable<bool> IsPowerProtected,System.Nullable<bool> IsReadOnly,string Name,string NewFriendlyName,string OtherUsageDescription,System.Nullable<uint> ProvisioningTypeDefault,System.Nullable<uint> RepairPolicy,string ResiliencySettingNameDefault,System.Nullable<uint> RetireMissingPhysicalDisks,System.Nullable<uint>[] ThinProvisioningAlertThresholds,string UniqueId,System.Nullable<uint> Usage,System.Nullable<ulong> WriteCacheSizeDefault,string computerName = ".")
		{
			// SetStoragePool has the longest argument list of the Set methods here, nineteen
			// values copied one by one in the order they are declared.
			System.Management.ManagementClass wmiclass = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:PS_StorageCmdlets");
			System.Management.ManagementBaseObject wminparams = wmiclass.GetMethodParameters("SetStoragePool");
			wminparams["AutoWriteCacheSize"] = AutoWriteCacheSize;
			wminparams["ClearOnDeallocate"] = ClearOnDeallocate;
			wminparams["EnclosureAwareDefault"] = EnclosureAwareDefault;
			wminparams["FaultDomainAwarenessDefault"] = FaultDomainAwarenessDefault;
			wminparams["FriendlyName"] = FriendlyName;
			wminparams["InputObject"] = InputObject;
			wminparams["IsPowerProtected"] = IsPowerProtected;
			wminparams["IsReadOnly"] = IsReadOnly;
			wminparams["Name"] = Name;
			wminparams["NewFriendlyName"] = NewFriendlyName;
			wminparams["OtherUsageDescription"] = OtherUsageDescription;
			wminparams["ProvisioningTypeDefault"] = ProvisioningTypeDefault;
			wminparams["RepairPolicy"] = RepairPolicy;
			wminparams["ResiliencySettingNameDefault"] = ResiliencySettingNameDefault;
			wminparams["RetireMissingPhysicalDisks"] = RetireMissingPhysicalDisks;
			// The threshold array is stored as the array object itself; a null array leaves the
			// parameter null.
			wminparams["ThinProvisioningAlertThresholds"] = ThinProvisioningAlertThresholds;
			wminparams["UniqueId"] = UniqueId;
			wminparams["Usage"] = Usage;
			// WriteCacheSizeDefault is a ulong, so sizes past 4294967295 bytes fit.
			wminparams["WriteCacheSizeDefault"] = WriteCacheSizeDefault;
			return wmiclass.InvokeMethod("SetStoragePool", wminparams, null)["ReturnValue"] as System.Nullable<uint>;	
		}
			
		// Method SetVirtualDisk
		public static System.Nullable<uint> SetVirtualDisk(System.Nullable<uint> Access,string FriendlyName,MSFT_VirtualDisk[][] InputObject,System.Nullable<bool> IsManualAttach,string Name,string NewFriendlyName,string OtherUsageDescription,string StorageNodeName,string UniqueId,System.Nullable<uint> Usage,string computerName = ".")
		{
			// Binds to the same class path; only the method name passed to GetMethodParameters and
			// InvokeMethod selects SetVirtualDisk.
			System.Management.ManagementClass wmiclass = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:PS_StorageCmdlets");
			System.Management.ManagementBaseObject wminparams = wmiclass.GetMethodParameters("SetVirtualDisk");
			wminparams["Access"] = Access;
			wminparams["FriendlyName"] = FriendlyName;
			wminparams["InputObject"] = InputObject;
			wminparams["IsManualAttach"] = IsManualAttach;
			wminparams["Name"] = Name;
			wminparams["NewFriendlyName"] = NewFriendlyName;
			wminparams["OtherUsageDescription"] = OtherUsageDescription;
			wminparams["StorageNodeName"] = StorageNodeName;
			wminparams["UniqueId"] = UniqueId;
			wminparams["Usage"] = Usage;
			// The method name here must match the one given to GetMethodParameters, since the
			// parameter object was shaped for that definition.
			return wmiclass.InvokeMethod("SetVirtualDisk", wminparams, null)["ReturnValue"] as System.Nullable<uint>;	
		}
			
		// Method SetStorageTier
		public static System.Nullable<uint> SetStorageTier(string Description,string FriendlyName,MSFT_StorageTier[][] InputObject,System.Nullable<uint> MediaType,string NewFriendlyName,string UniqueId,string computerName = ".")
		{
			// SetStorageTier copies six arguments besides computerName.
			System.Management.ManagementClass wmiclass = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:PS_StorageCmdlets");
			System.Management.ManagementBaseObject wminparams = wmiclass.GetMethodParameters("SetStorageTier");
			wminparams["Description"] = Description;
			wminparams["FriendlyName"] = FriendlyName;
			wminparams["InputObject"] = InputObject;
			wminparams["MediaType"] = MediaType;
			wminparams["NewFriendlyName"] = NewFriendlyName;
			wminparams["UniqueId"] = UniqueId;
			// Null when ReturnValue is absent or not a uint; otherwise the uint status reported by
			// the call.
			return wmiclass.InvokeMethod("SetStorageTier", wminparams, null)["ReturnValue"] as System.Nullable<uint>;	
		}
			
		// Method SetStorageSubSystem
		public static System.Nullable<uint> SetStorageSubSystem(System.Nullable<bool> AutomaticClusteringEnabled,string Description,System.Nullable<uint> FaultDomainAwarenessDefault,string FriendlyName,MSFT_StorageSubSystem[][] InputObject,string Name,string UniqueId,string computerName = ".")
		{
			// Seven arguments are copied for SetStorageSubSystem, in the same order as its
			// signature.
			System.Management.ManagementClass wmiclass = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:PS_StorageCmdlets");
			System.Management.ManagementBaseObject wminparams = wmiclass.GetMethodParameters("SetStorageSubSystem");
			wminparams["AutomaticClusteringEnabled"] = AutomaticClusteringEnabled;
			wminparams["Description"] = Description;
			wminparams["FaultDomainAwarenessDefault"] = FaultDomainAwarenessDefault;
			wminparams["FriendlyName"] = FriendlyName;
			wminparams["InputObject"] = InputObject;
			wminparams["Name"] = Name;
			wminparams["UniqueId"] = UniqueId;
			// Only ReturnValue is surfaced to the caller.
			return wmiclass.InvokeMethod("SetStorageSubSystem", wminparams, null)["ReturnValue"] as System.Nullable<uint>;	
		}
			
		// Method AddPhysicalDisk
		public static System.Nullable<uint> AddPhysicalDisk(MSFT_PhysicalDisk[][] PhysicalDisks,MSFT_StoragePool StoragePool,string StoragePoolFriendlyName,string StoragePoolName,string StoragePoolUniqueId,System.Nullable<uint> Usage,MSFT_VirtualDisk VirtualDisk,string VirtualDiskFriendlyName,string VirtualDiskName,string VirtualDiskUniqueId,string computerName = ".")
		{
			// Unlike the Set methods, the pool and the virtual disk arrive as single wrapper
			// objects, next to string name and id parameters for each.
			System.Management.ManagementClass wmiclass = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:PS_StorageCmdlets");
			System.Management.ManagementBaseObject wminparams = wmiclass.GetMethodParameters("AddPhysicalDisk");
			wminparams["PhysicalDisks"] = PhysicalDisks;
			// The wrapper object is assigned as is, and a null StoragePool stores null.
			wminparams["StoragePool"] = StoragePool;
			wminparams["StoragePoolFriendlyName"] = StoragePoolFriendlyName;
			wminparams["StoragePoolName"] = StoragePoolName;
			wminparams["StoragePoolUniqueId"] = StoragePoolUniqueId;
			wminparams["Usage"] = Usage;
			wminparams["VirtualDisk"] = VirtualDisk;
			wminparams["VirtualDiskFriendlyName"] = VirtualDiskFriendlyName;
			wminparams["VirtualDiskName"] = VirtualDiskName;
			wminparams["VirtualDiskUniqueId"] = VirtualDiskUniqueId;
			// The uint status from the output object, or null per the as cast.
			return wmiclass.InvokeMethod("AddPhysicalDisk", wminparams, null)["ReturnValue"] as System.Nullable<uint>;	
		}
			
		// Method RemovePhysicalDisk
		public static System.Nullable<uint> RemovePhysicalDisk(MSFT_PhysicalDisk[][] PhysicalDisks,MSFT_StoragePool StoragePool,string StoragePoolFriendlyName,string StoragePoolName,string StoragePoolUniqueId,MSFT_VirtualDisk VirtualDisk,string VirtualDiskFriendlyName,string VirtualDiskName,string VirtualDiskUniqueId,string computerName = ".")
		{
			// RemovePhysicalDisk takes the same inputs as AddPhysicalDisk except Usage.
			System.Management.ManagementClass wmiclass = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:PS_StorageCmdlets");
			System.Management.ManagementBaseObject wminparams = wmiclass.GetMethodParameters("RemovePhysicalDisk");
			wminparams["PhysicalDisks"] = PhysicalDisks;
			wminparams["StoragePool"] = StoragePool;
			wminparams["StoragePoolFriendlyName"] = StoragePoolFriendlyName;
			wminparams["StoragePoolName"] = StoragePoolName;
			wminparams["StoragePoolUniqueId"] = StoragePoolUniqueId;
			wminparams["VirtualDisk"] = VirtualDisk;
			wminparams["VirtualDiskFriendlyName"] = VirtualDiskFriendlyName;
			wminparams["VirtualDiskName"] = VirtualDiskName;
			wminparams["VirtualDiskUniqueId"] = VirtualDiskUniqueId;
			// Returns ReturnValue alone, read straight off the output object.
			return wmiclass.InvokeMethod("RemovePhysicalDisk", wminparams, null)["ReturnValue"] as System.Nullable<uint>;	
		}
			
		// Returns value for method LaunchProviderHost
		public class PS_StorageCmdlets_LaunchProviderHostReturnValue
		{
			// Wmi object.
			public System.Management.ManagementBaseObject  ManagementBaseObject {get; set;}


			// Constructor using a management object as parameter
			// All return values are stored inside the management object
			// And retreived by the different properties below. 
			public PS_StorageCmdlets_LaunchProviderHostReturnValue(System.Management.ManagementBaseObject obj)
			{
				// The output object is kept as is. Each property below reads it by name on demand,
				// so nothing is copied at construction, and a null obj makes every property throw.
				ManagementBaseObject = obj;
			}
			
			// Property to set or get ExtendedStatus
			public MSFT_StorageExtendedStatus ExtendedStatus
			{
				set { ManagementBaseObject["ExtendedStatus"] = value; } 
				get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } 
			} 
			
			// Property to set or get ReturnValue
			public System.Nullable<uint> ReturnValue
			{
				// Writing ReturnValue changes only this local output object, not anything on the
				// machine.
				set { ManagementBaseObject["ReturnValue"] = value; } 
				// Null when the stored value is null or not a boxed uint.
				get { return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>; } 
			} 
			
		} 
			
		// Method LaunchProviderHost
		public static PS_StorageCmdlets_LaunchProviderHostReturnValue LaunchProviderHost(string computerName = ".")
		{
			System.Management.ManagementClass wmiclass = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:PS_StorageCmdlets");
			// LaunchProviderHost takes no inputs, so the fetched parameter object goes to
			// InvokeMethod unchanged.
			System.Management.ManagementBaseObject wminparams = wmiclass.GetMethodParameters("LaunchProviderHost");
			// The whole output object is wrapped rather than only ReturnValue, so callers reach
			// both ReturnValue and ExtendedStatus through the result class.
			return new PS_StorageCmdlets_LaunchProviderHostReturnValue(wmiclass.InvokeMethod("LaunchProviderHost", wminparams, null));	
		}
			
		// Method SetFileShare
		public static System.Nullable<uint> SetFileShare(string Description,System.Nullable<bool> EncryptData,MSFT_FileShare[][] InputObject,string Name,string UniqueId,string computerName = ".")
		{
			// SetFileShare copies five arguments besides computerName.
			System.Management.ManagementClass wmiclass = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:PS_StorageCmdlets");
			System.Management.ManagementBaseObject wminparams = wmiclass.GetMethodParameters("SetFileShare");
			wminparams["Description"] = Description;
			wminparams["EncryptData"] = EncryptData;
			wminparams["InputObject"] = InputObject;
			wminparams["Name"] = Name;
			wminparams["UniqueId"] = UniqueId;
			// The status comes back as a nullable uint, as with the other Set methods.
			return wmiclass.InvokeMethod("SetFileShare", wminparams, null)["ReturnValue"] as System.Nullable<uint>;	
		}
			
		// Returns value for method CreateVolume
		public class PS_StorageCmdlets_CreateVolumeReturnValue
		{
			// Wmi object.
			public System.Management.ManagementBaseObject  ManagementBaseObject {get; set;}


			// Constructor using a management object as parameter
			// All return values are stored inside the management object
			// And retreived by the different properties below. 
			public PS_StorageCmdlets_CreateVolumeReturnValue(System.Management.ManagementBaseObject obj)
			{
				// Same wrapping as the LaunchProviderHost result; CreatedStorageJob,
				// CreatedVolume, ExtendedStatus and ReturnValue are each read from obj on every
				// access.
				ManagementBaseObject = obj;
			}
			
			// Property to set or get CreatedStorageJob
			public string CreatedStorageJob
			{
				set { ManagementBaseObject["CreatedStorageJob"] = value; } 
				// The as cast gives null when the value is null or not a string.
				get { return ManagementBaseObject["CreatedStorageJob"] as string; } 
			} 
			
			// Property to set or get CreatedVolume
			public MSFT_Volume[][] CreatedVolume
			{
				set { ManagementBaseObject["CreatedVolume"] = value; } 
				get { return ManagementBaseObject["CreatedVolume"] as MSFT_Volume[][]; } 
			} 
			
			// Property to set or get ExtendedStatus
			public MSFT_StorageExtendedStatus ExtendedStatus
			{
				set { ManagementBaseObject["ExtendedStatus"] = value; } 
				get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } 
			} 
			
			// Property to set or get ReturnValue
			public System.Nullable<uint> ReturnValue
			{
				set { ManagementBaseObject["ReturnValue"] = value; } 
				// ReturnValue is read here rather than by CreateVolume, which returns the wrapper.
				get { return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>; } 
			} 
			
		} 
			
		// Method CreateVolume
		public static PS_StorageCmdlets_CreateVolumeReturnValue CreateVolume(string AccessPath,System.Nullable<uint> AllocationUnitSize,MSFT_Disk Disk,System.Nullable<uint> DiskNumber,string DiskPath,string DiskUniqueId,MSFT_FileServer FileServer,System.Nullable<uint> FileSystem,string FriendlyName,System.Nullable<uint> NumberOfColumns,System.Nullable<uint> PhysicalDiskRedundancy,System.Nullable<uint> ProvisioningType,System.Nullable<ulong> ReadCacheSize,string ResiliencySettingName,System.Nullable<bool> RunAsJob,System.Nullable<ulong> Size,MSFT_StoragePool StoragePool,string StoragePoolFriendlyName,string StoragePoolName,string StoragePoolUniqueId,MSFT_StorageTier[][] StorageTiers,System.Nullable<ulong>[] StorageTierSizes,string computerName = ".")
		{
			// CreateVolume copies twenty-two arguments, more than any other method in this class.
			System.Management.ManagementClass wmiclass = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:PS_StorageCmdlets");
			System.Management.ManagementBaseObject wminparams = wmiclass.GetMethodParameters("CreateVolume");
			wminparams["AccessPath"] = AccessPath;
			wminparams["AllocationUnitSize"] = AllocationUnitSize;
			wminparams["Disk"] = Disk;
			wminparams["DiskNumber"] = DiskNumber;
			wminparams["DiskPath"] = DiskPath;
			wminparams["DiskUniqueId"] = DiskUniqueId;
			wminparams["FileServer"] = FileServer;
			wminparams["FileSystem"] = FileSystem;
			wminparams["FriendlyName"] = FriendlyName;
			wminparams["NumberOfColumns"] = NumberOfColumns;
			wminparams["PhysicalDiskRedundancy"] = PhysicalDiskRedundancy;
			wminparams["ProvisioningType"] = ProvisioningType;
			wminparams["ReadCacheSize"] = ReadCacheSize;
			wminparams["ResiliencySettingName"] = ResiliencySettingName;
			// RunAsJob is a nullable bool like the flags above; when null, the parameter is left
			// null.
			wminparams["RunAsJob"] = RunAsJob;
			// Size is a ulong, so a size such as 10737418240 bytes (10 GiB) fits where a uint
			// would not.
			wminparams["Size"] = Size;
			wminparams["StoragePool"] = StoragePool;
			wminparams["StoragePoolFriendlyName"] = StoragePoolFriendlyName;
			wminparams["StoragePoolName"] = StoragePoolName;
			wminparams["StoragePoolUniqueId"] = StoragePoolUniqueId;
			wminparams["StorageTiers"] = StorageTiers;
			wminparams["StorageTierSizes"] = StorageTierSizes;
			// The full output object is wrapped so that CreatedStorageJob, CreatedVolume,
			// ExtendedStatus and ReturnValue stay reachable.
			return new PS_StorageCmdlets_CreateVolumeReturnValue(wmiclass.InvokeMethod("CreateVolume", wminparams, null));	
		}
			
		// Returns value for method GetStorageReliabilityCounter
		public class PS_StorageCmdlets_GetStorageReliabilityCounterReturnValue
		{
			// Wmi object.
			public System.Management.ManagementBaseObject  ManagementBaseObject {get; set;}


			// Constructor using a management object as parameter
			// All return values are stored inside the management object
			// And retreived by the different properties below. 
			public PS_StorageCmdlets_GetStorageReliabilityCounterReturnValue(System.Management.ManagementBaseObject obj)
			{
				// The object is held without copying, and the properties index it by name.
				ManagementBaseObject = obj;
			}
			
			// Property to set or get ReturnValue
			public System.Nullable<uint> ReturnValue
			{
				set { ManagementBaseObject["ReturnValue"] = value; } 
				// Null when ReturnValue is null or not a boxed uint.
				get { return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>; } 
			} 
			
			// Property to set or get StorageReliabilityCounter
			public MSFT_StorageReliabilityCounter StorageReliabilityCounter
			{
				set { ManagementBaseObject["StorageReliabilityCounter"] = value; } 
				get { return ManagementBaseObject["StorageReliabilityCounter"] as MSFT_StorageReliabilityCounter; } 
			} 
			
		} 
			
		// Method GetStorageReliabilityCounter
		public static PS_StorageCmdlets_GetStorageReliabilityCounterReturnValue GetStorageReliabilityCounter(MSFT_Disk Disk,MSFT_PhysicalDisk PhysicalDisk,string computerName = ".")
		{
			// Two inputs, Disk and PhysicalDisk, each stored as the wrapper object given or null.
			System.Management.ManagementClass wmiclass = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:PS_StorageCmdlets");
			System.Management.ManagementBaseObject wminparams = wmiclass.GetMethodParameters("GetStorageReliabilityCounter");
			wminparams["Disk"] = Disk;
			wminparams["PhysicalDisk"] = PhysicalDisk;
			// The output object is wrapped so that both ReturnValue and StorageReliabilityCounter
			// come back through the result class.
			return new PS_StorageCmdlets_GetStorageReliabilityCounterReturnValue(wmiclass.InvokeMethod("GetStorageReliabilityCounter", wminparams, null));	
		}
	}
}
