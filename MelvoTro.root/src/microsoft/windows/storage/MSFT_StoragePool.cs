namespace MelvoTro.root.microsoft.windows.storage
{
   using System;
   using System.Collections.Generic;
   using System.Management;

   public class MSFT_StoragePool
   {
      public ManagementObject ManagementObject { get; set; }

      /// <summary>
      /// Number of bytes allocated for all virtual disks created from this storage pool
      /// </summary>
      public ulong? AllocatedSize
      {
         get { return ManagementObject["AllocatedSize"] as ulong?; }
         set { ManagementObject["AllocatedSize"] = value; }
      }

      public bool? ClearOnDeallocate
      {
         get { return ManagementObject["ClearOnDeallocate"] as bool?; }
         set { ManagementObject["ClearOnDeallocate"] = value; }
      }

      /// <summary>
      /// True if the storage pool can create virtual disks that are aware of enclosure failures.
      /// </summary>
      public bool? EnclosureAwareDefault
      {
         get { return ManagementObject["EnclosureAwareDefault"] as bool?; }
         set { ManagementObject["EnclosureAwareDefault"] = value; }
      }

      /// <summary>
      /// Specifies the type of fault resiliency for virtual disks in this storage pool 0:
      /// Unknown 1: No Fault Tolerance,HIDDEN 2: Automatic,HIDDEN 3: Manual 4: Node,POSSIBLEVALUES
      /// 0..4;VALUEMAP{0..4};VALUE{Unknown,No Fault Tolerance,HIDDEN,Automatic,HIDDEN,Manual,Node}
      /// </summary>
      public uint? FaultDomainAwarenessDefault
      {
         get { return ManagementObject["FaultDomainAwarenessDefault"] as uint?; }
         set { ManagementObject["FaultDomainAwarenessDefault"] = value; }
      }

      /// <summary>
      /// Specifies a friendly name or label which can be assigned by users
      /// </summary>
      public string FriendlyName
      {
         get { return ManagementObject["FriendlyName"] as string; }
         set { ManagementObject["FriendlyName"] = value; }
      }

      /// <summary>
      /// Health status 0: Unknown 1: Healthy 2: Warning 3: Unhealthy,POSSIBLEVALUES
      /// 0..3;VALUEMAP{0..3};VALUE{Unknown,Healthy,Warning,Unhealthy}
      /// </summary>
      public uint? HealthStatus
      {
         get { return ManagementObject["HealthStatus"] as uint?; }
         set { ManagementObject["HealthStatus"] = value; }
      }

      /// <summary>
      /// True if the underlying physical disks are in a Failover Cluster.
      /// </summary>
      public bool? IsClustered
      {
         get { return ManagementObject["IsClustered"] as bool?; }
         set { ManagementObject["IsClustered"] = value; }
      }

      /// <summary>
      /// True if the storage pool has a battery backup or similar protection for the entire
      /// caching subsystem.
      /// </summary>
      public bool? IsPowerProtected
      {
         get { return ManagementObject["IsPowerProtected"] as bool?; }
         set { ManagementObject["IsPowerProtected"] = value; }
      }

      /// <summary>
      /// Indicates whether the Storage Pool is a primordial pool. Value is true if storage pool
      /// is a primordial pool.
      /// </summary>
      public bool? IsPrimordial
      {
         get { return ManagementObject["IsPrimordial"] as bool?; }
         set { ManagementObject["IsPrimordial"] = value; }
      }

      /// <summary>
      /// Value is true if all virtual disks created from a pool or child pool will be read-only.
      /// Value is false if virtual disks created from a pool or child pool will not inherit a
      /// read-only state.
      /// </summary>
      public bool? IsReadOnly
      {
         get { return ManagementObject["IsReadOnly"] as bool?; }
         set { ManagementObject["IsReadOnly"] = value; }
      }

      /// <summary>
      /// Provides the size of the logical sectors as exposed by a device to an application.
      /// Units are specified in bytes per sector. Valid values are 2^X meaning 1, 2, 4, 8, 16....
      /// If unknown, a value of 0xFFFFFFFFFFFFFFFF will be reported.,POSSIBLEVALUES 1, 2, 4, 8, 16,
      /// 32, 64, 128, 256, 512, 1024, 2048, 4096, 8196, 16384, 32768, 65536, 131072, 262144, 524288,
      /// 1048576, 2097152, 4194304, 18446744073709551615
      /// </summary>
      public ulong? LogicalSectorSize
      {
         get { return ManagementObject["LogicalSectorSize"] as ulong?; }
         set { ManagementObject["LogicalSectorSize"] = value; }
      }

      /// <summary>
      /// Provides a friendly name or label which can be assigned by developers.
      /// </summary>
      public string Name
      {
         get { return ManagementObject["Name"] as string; }
         set { ManagementObject["Name"] = value; }
      }

      /// <summary>
      /// Provides an opaque string that is used by subsystems to uniquely identify an instance of
      /// this object.
      /// </summary>
      public string ObjectId
      {
         get { return ManagementObject["ObjectId"] as string; }
         set { ManagementObject["ObjectId"] = value; }
      }

      /// <summary>
      /// The operational status. An array type (uint16()).
      /// </summary>
      public uint?[] OperationalStatus
      {
         get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["OperationalStatus"]); }
         set { ManagementObject["OperationalStatus"] = value; }
      }

      /// <summary>
      /// A further description of the operational status.
      /// </summary>
      public string OtherOperationalStatusDescription
      {
         get { return ManagementObject["OtherOperationalStatusDescription"] as string; }
         set { ManagementObject["OtherOperationalStatusDescription"] = value; }
      }

      /// <summary>
      /// This is a free form string and may be used if none of the predefined values is suitable.
      /// </summary>
      public string OtherUsageDescription
      {
         get { return ManagementObject["OtherUsageDescription"] as string; }
         set { ManagementObject["OtherUsageDescription"] = value; }
      }

      /// <summary>
      /// If the object was implemented by using pass-through to another WMI provider, the class name
      /// of the implementing class. If not applicable, this value should be NULL.
      /// </summary>
      public string PassThroughClass
      {
         get { return ManagementObject["PassThroughClass"] as string; }
         set { ManagementObject["PassThroughClass"] = value; }
      }

      /// <summary>
      /// An array of key properties and their values which allows a pass-through implementation to
      /// uniquely identify the instance of this object.
      /// </summary>
      public string PassThroughIds
      {
         get { return ManagementObject["PassThroughIds"] as string; }
         set { ManagementObject["PassThroughIds"] = value; }
      }

      /// <summary>
      /// If the object was implemented by using pass-through to another WMI provider, the namespace
      /// of the implementing class. If not applicable, this value should be NULL.
      /// </summary>
      public string PassThroughNamespace
      {
         get { return ManagementObject["PassThroughNamespace"] as string; }
         set { ManagementObject["PassThroughNamespace"] = value; }
      }

      /// <summary>
      /// If the object was implemented by using pass-through to another WMI provider, the name of
      /// the implementing server. Null Strings and Null references both indicate that passthrough is
      /// not being used, or is being used on the localhost.
      /// </summary>
      public string PassThroughServer
      {
         get { return ManagementObject["PassThroughServer"] as string; }
         set { ManagementObject["PassThroughServer"] = value; }
      }

      /// <summary>
      /// Provides the size of the physical sectors exposed by a device to an application. Units are
      /// specified in bytes per sector. Valid values are 2^X meaning 1, 2, 4, 8, 16.... If unknown,
      /// a value of 0xFFFFFFFFFFFFFFFF will be reported.,POSSIBLEVALUES 1, 2, 4, 8, 16, 32, 64, 128,
      /// 256, 512, 1024, 2048, 4096, 8196, 16384, 32768, 65536, 131072, 262144, 524288, 1048576,
      /// 2097152, 4194304, 18446744073709551615
      /// </summary>
      public ulong? PhysicalSectorSize
      {
         get { return ManagementObject["PhysicalSectorSize"] as ulong?; }
         set { ManagementObject["PhysicalSectorSize"] = value; }
      }

      /// <summary>
      /// Specifies how storage is allocated when virtual disks are created from the storage pool. 0:
      /// Unknown 1: Thin 2: Fixed,POSSIBLEVALUES 0..2;VALUEMAP{0..2};VALUE{Unknown,Thin,Fixed}
      /// </summary>
      public uint? ProvisioningTypeDefault
      {
         get { return ManagementObject["ProvisioningTypeDefault"] as uint?; }
         set { ManagementObject["ProvisioningTypeDefault"] = value; }
      }

      public uint? ReadOnlyReason
      {
         get { return ManagementObject["ReadOnlyReason"] as uint?; }
         set { ManagementObject["ReadOnlyReason"] = value; }
      }

      public uint? RepairPolicy
      {
         get { return ManagementObject["RepairPolicy"] as uint?; }
         set { ManagementObject["RepairPolicy"] = value; }
      }

      /// <summary>
      /// The name of the ResiliencySetting (MSFT_StorageSetting) that specifes the default
      /// settings used to create new virtual disks within this storage pool
      /// </summary>
      public string ResiliencySettingNameDefault
      {
         get { return ManagementObject["ResiliencySettingNameDefault"] as string; }
         set { ManagementObject["ResiliencySettingNameDefault"] = value; }
      }

      public uint? RetireMissingPhysicalDisks
      {
         get { return ManagementObject["RetireMissingPhysicalDisks"] as uint?; }
         set { ManagementObject["RetireMissingPhysicalDisks"] = value; }
      }

      /// <summary>
      /// The amount of spendable capacity in the pool in bytes. This is not simply a sum of all
      /// hard drives created on the pool, due to Pool Metadata, reserved capacity and parity that is
      /// used for fault tolerance.
      /// </summary>
      public ulong? Size
      {
         get { return ManagementObject["Size"] as ulong?; }
         set { ManagementObject["Size"] = value; }
      }

      /// <summary>
      /// The provioning types supported by this storage pool 0: Unknown 1: Thin,HIDDEN 2: Fixed
      /// 3: Specifies that the system determines the provisioning.,POSSIBLEVALUES
      /// 0..3;VALUEMAP{0..3};VALUE{Unknown,Thin,HIDDEN,Fixed,Specifies that the system determines the
      /// provisioning.}
      /// </summary>
      public uint?[] SupportedProvisioningTypes
      {
         get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["SupportedProvisioningTypes"]); }
         set { ManagementObject["SupportedProvisioningTypes"] = value; }
      }

      /// <summary>
      /// Returns true if the StoragePool supports Deduplication.,HIDDEN
      /// </summary>
      public bool? SupportsDeduplication
      {
         get { return ManagementObject["SupportsDeduplication"] as bool?; }
         set { ManagementObject["SupportsDeduplication"] = value; }
      }

      /// <summary>
      /// An array of thin provisioning usage values that cause alerts to be triggered.,POSSIBLEVALUES
      /// 70, 85, 50..100
      /// </summary>
      public uint?[] ThinProvisioningAlertThresholds
      {
         get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["ThinProvisioningAlertThresholds"]); }
         set { ManagementObject["ThinProvisioningAlertThresholds"] = value; }
      }

      /// <summary>
      /// Represents a device path-independent unique value for the storage pool
      /// </summary>
      public string UniqueId
      {
         get { return ManagementObject["UniqueId"] as string; }
         set { ManagementObject["UniqueId"] = value; }
      }

      /// <summary>
      /// Specifies the type of usage of the storage pool 0: Unspecified 1: Other 2: data: based on
      /// the storage pool design, data may exist,HIDDEN 3: Retired: associated disk is not considered
      /// as a valid source for storage allocation and may be usable as a replacement for the failed
      /// disks,HIDDEN 4: Spare: associated disk is being used as a global spare and is available to
      /// replace failed disk,HIDDEN 5: Auto-Select: Auto-Select is used to request that the disk
      /// subsystem provider determine storage pool usage. The provider will determine what is best
      /// based on the pool design. The resulting pool usage can be retrieved via a Get operation.,
      /// POSSIBLEVALUES
      /// 0..5;VALUEMAP{0..5};VALUE{Unspecified,Other,data:HIDDEN,Retired:HIDDEN,Spare:HIDDEN,Auto-Select:}
      /// </summary>
      public uint? Usage
      {
         get { return ManagementObject["Usage"] as uint?; }
         set { ManagementObject["Usage"] = value; }
      }

      /// <summary>
      /// Version of storage pool
      /// </summary>
      public uint? Version
      {
         get { return ManagementObject["Version"] as uint?; }
         set { ManagementObject["Version"] = value; }
      }

      /// <summary>
      /// The write cache size in bytes of the created/updated storageTier.,POSSIBLEVALUES -1
      /// </summary>
      public ulong? WriteCacheSizeDefault
      {
         get { return ManagementObject["WriteCacheSizeDefault"] as ulong?; }
         set { ManagementObject["WriteCacheSizeDefault"] = value; }
      }

      /// <summary>
      /// The maximum write cache size in bytes.
      /// </summary>
      public ulong? WriteCacheSizeMax
      {
         get { return ManagementObject["WriteCacheSizeMax"] as ulong?; }
         set { ManagementObject["WriteCacheSizeMax"] = value; }
      }

      /// <summary>
      /// The minimum write cache size in bytes.
      /// </summary>
      public ulong? WriteCacheSizeMin
      {
         get { return ManagementObject["WriteCacheSizeMin"] as ulong?; }
         set { ManagementObject["WriteCacheSizeMin"] = value; }
      }

      public MSFT_StoragePool(ManagementObject obj)
      {
         ManagementObject = obj;
      }

      public static IList<MSFT_StoragePool> GetInstances(string computerName = ".",
         string filter = "", int connectTimeout = 20)
      {
         var retVal = new List<MSFT_StoragePool>();
         var theScope = new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");
         theScope.Connect();
         // Specify the query
         string queryString = "select * from MSFT_StoragePool";
         if (!string.IsNullOrEmpty(filter))
         {
            queryString = queryString + " where " + filter;
         }

         var objectQuery = new ObjectQuery(queryString);
         using (var anEnumerator = new ManagementObjectSearcher(theScope, objectQuery))
         {
            anEnumerator.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            using (var results = anEnumerator.Get())
            {
               foreach (ManagementObject obj in results)
               {
                  retVal.Add(new MSFT_StoragePool(obj));
               }
            }
         }

         return retVal;
      }

      public class MSFT_StoragePool_CreateVirtualDiskReturnValue
      {
         public ManagementBaseObject ManagementBaseObject { get; set; }

         public string CreatedStorageJob
         {
            get { return ManagementBaseObject["CreatedStorageJob"] as string; }
            set { ManagementBaseObject["CreatedStorageJob"] = value; }
         }

         public MSFT_VirtualDisk CreatedVirtualDisk
         {
            get { return ManagementBaseObject["CreatedVirtualDisk"] as MSFT_VirtualDisk; }
            set { ManagementBaseObject["CreatedVirtualDisk"] = value; }
         }

         public MSFT_StorageExtendedStatus ExtendedStatus
         {
            get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
            set { ManagementBaseObject["ExtendedStatus"] = value; }
         }

         public uint? ReturnValue
         {
            get { return ManagementBaseObject["ReturnValue"] as uint?; }
            set { ManagementBaseObject["ReturnValue"] = value; }
         }

         public MSFT_StoragePool_CreateVirtualDiskReturnValue(ManagementBaseObject obj)
         {
            ManagementBaseObject = obj;
         }
      }

      public class MSFT_StoragePool_CreateVolumeReturnValue
      {
         public ManagementBaseObject ManagementBaseObject { get; set; }

         public string CreatedStorageJob
         {
            get { return ManagementBaseObject["CreatedStorageJob"] as string; }
            set { ManagementBaseObject["CreatedStorageJob"] = value; }
         }

         public MSFT_Volume CreatedVolume
         {
            get { return ManagementBaseObject["CreatedVolume"] as MSFT_Volume; }
            set { ManagementBaseObject["CreatedVolume"] = value; }
         }

         public MSFT_StorageExtendedStatus ExtendedStatus
         {
            get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
            set { ManagementBaseObject["ExtendedStatus"] = value; }
         }

         public uint? ReturnValue
         {
            get { return ManagementBaseObject["ReturnValue"] as uint?; }
            set { ManagementBaseObject["ReturnValue"] = value; }
         }

         public MSFT_StoragePool_CreateVolumeReturnValue(ManagementBaseObject obj)
         {
            ManagementBaseObject = obj;
         }
      }

      public class MSFT_StoragePool_CreateStorageTierReturnValue
      {
         public ManagementBaseObject ManagementBaseObject { get; set; }

         public string CreatedStorageJob
         {
            get { return ManagementBaseObject["CreatedStorageJob"] as string; }
            set { ManagementBaseObject["CreatedStorageJob"] = value; }
         }

         public MSFT_StorageTier CreatedStorageTier
         {
            get { return ManagementBaseObject["CreatedStorageTier"] as MSFT_StorageTier; }
            set { ManagementBaseObject["CreatedStorageTier"] = value; }
         }

         public MSFT_StorageExtendedStatus ExtendedStatus
         {
            get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
            set { ManagementBaseObject["ExtendedStatus"] = value; }
         }

         public uint? ReturnValue
         {
            get { return ManagementBaseObject["ReturnValue"] as uint?; }
            set { ManagementBaseObject["ReturnValue"] = value; }
         }

         public MSFT_StoragePool_CreateStorageTierReturnValue(ManagementBaseObject obj)
         {
            ManagementBaseObject = obj;
         }
      }

      public class MSFT_StoragePool_DeleteObjectReturnValue
      {
         public ManagementBaseObject ManagementBaseObject { get; set; }

         public string CreatedStorageJob
         {
            get { return ManagementBaseObject["CreatedStorageJob"] as string; }
            set { ManagementBaseObject["CreatedStorageJob"] = value; }
         }

         public MSFT_StorageExtendedStatus ExtendedStatus
         {
            get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
            set { ManagementBaseObject["ExtendedStatus"] = value; }
         }

         public uint? ReturnValue
         {
            get { return ManagementBaseObject["ReturnValue"] as uint?; }
            set { ManagementBaseObject["ReturnValue"] = value; }
         }

         public MSFT_StoragePool_DeleteObjectReturnValue(ManagementBaseObject obj)
         {
            ManagementBaseObject = obj;
         }
      }

      public class MSFT_StoragePool_UpgradeReturnValue
      {
         public ManagementBaseObject ManagementBaseObject { get; set; }

         public MSFT_StorageExtendedStatus ExtendedStatus
         {
            get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
            set { ManagementBaseObject["ExtendedStatus"] = value; }
         }

         public uint? ReturnValue
         {
            get { return ManagementBaseObject["ReturnValue"] as uint?; }
            set { ManagementBaseObject["ReturnValue"] = value; }
         }

         public MSFT_StoragePool_UpgradeReturnValue(ManagementBaseObject obj)
         {
            ManagementBaseObject = obj;
         }
      }

      public class MSFT_StoragePool_OptimizeReturnValue
      {
         public ManagementBaseObject ManagementBaseObject { get; set; }

         public string CreatedStorageJob
         {
            get { return ManagementBaseObject["CreatedStorageJob"] as string; }
            set { ManagementBaseObject["CreatedStorageJob"] = value; }
         }

         public MSFT_StorageExtendedStatus ExtendedStatus
         {
            get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
            set { ManagementBaseObject["ExtendedStatus"] = value; }
         }

         public uint? ReturnValue
         {
            get { return ManagementBaseObject["ReturnValue"] as uint?; }
            set { ManagementBaseObject["ReturnValue"] = value; }
         }

         public MSFT_StoragePool_OptimizeReturnValue(ManagementBaseObject obj)
         {
            ManagementBaseObject = obj;
         }
      }

      public class MSFT_StoragePool_AddPhysicalDiskReturnValue
      {
         public ManagementBaseObject ManagementBaseObject { get; set; }

         public string CreatedStorageJob
         {
            get { return ManagementBaseObject["CreatedStorageJob"] as string; }
            set { ManagementBaseObject["CreatedStorageJob"] = value; }
         }

         public MSFT_StorageExtendedStatus ExtendedStatus
         {
            get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
            set { ManagementBaseObject["ExtendedStatus"] = value; }
         }

         public uint? ReturnValue
         {
            get { return ManagementBaseObject["ReturnValue"] as uint?; }
            set { ManagementBaseObject["ReturnValue"] = value; }
         }

         public MSFT_StoragePool_AddPhysicalDiskReturnValue(ManagementBaseObject obj)
         {
            ManagementBaseObject = obj;
         }
      }

      public class MSFT_StoragePool_RemovePhysicalDiskReturnValue
      {
         public ManagementBaseObject ManagementBaseObject { get; set; }

         public string CreatedStorageJob
         {
            get { return ManagementBaseObject["CreatedStorageJob"] as string; }
            set { ManagementBaseObject["CreatedStorageJob"] = value; }
         }

         public MSFT_StorageExtendedStatus ExtendedStatus
         {
            get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
            set { ManagementBaseObject["ExtendedStatus"] = value; }
         }

         public uint? ReturnValue
         {
            get { return ManagementBaseObject["ReturnValue"] as uint?; }
            set { ManagementBaseObject["ReturnValue"] = value; }
         }

         public MSFT_StoragePool_RemovePhysicalDiskReturnValue(ManagementBaseObject obj)
         {
            ManagementBaseObject = obj;
         }
      }

      public class MSFT_StoragePool_GetSupportedSizeReturnValue
      {
         public ManagementBaseObject ManagementBaseObject { get; set; }

         public MSFT_StorageExtendedStatus ExtendedStatus
         {
            get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
            set { ManagementBaseObject["ExtendedStatus"] = value; }
         }

         public uint? ReturnValue
         {
            get { return ManagementBaseObject["ReturnValue"] as uint?; }
            set { ManagementBaseObject["ReturnValue"] = value; }
         }

         public ulong?[] SupportedSizes
         {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableULongArray(ManagementBaseObject["SupportedSizes"]); }
            set { ManagementBaseObject["SupportedSizes"] = value; }
         }

         public ulong? VirtualDiskSizeDivisor
         {
            get { return ManagementBaseObject["VirtualDiskSizeDivisor"] as ulong?; }
            set { ManagementBaseObject["VirtualDiskSizeDivisor"] = value; }
         }

         public ulong? VirtualDiskSizeMax
         {
            get { return ManagementBaseObject["VirtualDiskSizeMax"] as ulong?; }
            set { ManagementBaseObject["VirtualDiskSizeMax"] = value; }
         }

         public ulong? VirtualDiskSizeMin
         {
            get { return ManagementBaseObject["VirtualDiskSizeMin"] as ulong?; }
            set { ManagementBaseObject["VirtualDiskSizeMin"] = value; }
         }

         public MSFT_StoragePool_GetSupportedSizeReturnValue(ManagementBaseObject obj)
         {
            ManagementBaseObject = obj;
         }
      }

      public class MSFT_StoragePool_GetSecurityDescriptorReturnValue
      {
         public ManagementBaseObject ManagementBaseObject { get; set; }

         public MSFT_StorageExtendedStatus ExtendedStatus
         {
            get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
            set { ManagementBaseObject["ExtendedStatus"] = value; }
         }

         public uint? ReturnValue
         {
            get { return ManagementBaseObject["ReturnValue"] as uint?; }
            set { ManagementBaseObject["ReturnValue"] = value; }
         }

         public string SecurityDescriptor
         {
            get { return ManagementBaseObject["SecurityDescriptor"] as string; }
            set { ManagementBaseObject["SecurityDescriptor"] = value; }
         }

         public MSFT_StoragePool_GetSecurityDescriptorReturnValue(ManagementBaseObject obj)
         {
            ManagementBaseObject = obj;
         }
      }

      public class MSFT_StoragePool_SetSecurityDescriptorReturnValue
      {
         public ManagementBaseObject ManagementBaseObject { get; set; }

         public MSFT_StorageExtendedStatus ExtendedStatus
         {
            get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
            set { ManagementBaseObject["ExtendedStatus"] = value; }
         }

         public uint? ReturnValue
         {
            get { return ManagementBaseObject["ReturnValue"] as uint?; }
            set { ManagementBaseObject["ReturnValue"] = value; }
         }

         public MSFT_StoragePool_SetSecurityDescriptorReturnValue(ManagementBaseObject obj)
         {
            ManagementBaseObject = obj;
         }
      }

      public class MSFT_StoragePool_SetFriendlyNameReturnValue
      {
         public ManagementBaseObject ManagementBaseObject { get; set; }

         public MSFT_StorageExtendedStatus ExtendedStatus
         {
            get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
            set { ManagementBaseObject["ExtendedStatus"] = value; }
         }

         public uint? ReturnValue
         {
            get { return ManagementBaseObject["ReturnValue"] as uint?; }
            set { ManagementBaseObject["ReturnValue"] = value; }
         }

         public MSFT_StoragePool_SetFriendlyNameReturnValue(ManagementBaseObject obj)
         {
            ManagementBaseObject = obj;
         }
      }

      public class MSFT_StoragePool_SetUsageReturnValue
      {
         public ManagementBaseObject ManagementBaseObject { get; set; }

         public MSFT_StorageExtendedStatus ExtendedStatus
         {
            get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
            set { ManagementBaseObject["ExtendedStatus"] = value; }
         }

         public uint? ReturnValue
         {
            get { return ManagementBaseObject["ReturnValue"] as uint?; }
            set { ManagementBaseObject["ReturnValue"] = value; }
         }

         public MSFT_StoragePool_SetUsageReturnValue(ManagementBaseObject obj)
         {
            ManagementBaseObject = obj;
         }
      }

      public class MSFT_StoragePool_SetDefaultsReturnValue
      {
         public ManagementBaseObject ManagementBaseObject { get; set; }

         public MSFT_StorageExtendedStatus ExtendedStatus
         {
            get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
            set { ManagementBaseObject["ExtendedStatus"] = value; }
         }

         public uint? ReturnValue
         {
            get { return ManagementBaseObject["ReturnValue"] as uint?; }
            set { ManagementBaseObject["ReturnValue"] = value; }
         }

         public MSFT_StoragePool_SetDefaultsReturnValue(ManagementBaseObject obj)
         {
            ManagementBaseObject = obj;
         }
      }

      public class MSFT_StoragePool_SetAttributesReturnValue
      {
         public ManagementBaseObject ManagementBaseObject { get; set; }

         public MSFT_StorageExtendedStatus ExtendedStatus
         {
            get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
            set { ManagementBaseObject["ExtendedStatus"] = value; }
         }

         public uint? ReturnValue
         {
            get { return ManagementBaseObject["ReturnValue"] as uint?; }
            set { ManagementBaseObject["ReturnValue"] = value; }
         }

         public MSFT_StoragePool_SetAttributesReturnValue(ManagementBaseObject obj)
         {
            ManagementBaseObject = obj;
         }
      }

      /// <summary>
      /// Creates a new virtual disk from this pool.
      ///  ReturnValue possible enumeration values:
      ///  0: "Ok",
      ///  3: "AccessDenied",
      ///  4: "NotSupported",
      ///  17: "Busy",
      ///  32768: "Pending",
      ///  32769: "Failed".
      /// </summary>
      public MSFT_StoragePool_CreateVirtualDiskReturnValue CreateVirtualDisk(bool? AutoNumberOfColumns,
         bool? AutoWriteCacheSize, uint? FaultDomainAwareness, string FriendlyName, ulong? Interleave,
         bool? IsEnclosureAware, uint? NumberOfColumns, uint? NumberOfDataCopies, string OtherUsageDescription,
         uint? PhysicalDiskRedundancy, MSFT_PhysicalDisk[][] PhysicalDisksToUse, uint? ProvisioningType,
         ulong? ReadCacheSize, string ResiliencySettingName, bool? RunAsJob, ulong? Size,
         MSFT_StorageTier[][] StorageTiers, ulong?[] StorageTierSizes, uint? Usage, bool? UseMaximumSize,
         ulong? WriteCacheSize)
      {
         ManagementBaseObject inParams = ManagementObject.GetMethodParameters("CreateVirtualDisk");
         inParams["AutoNumberOfColumns"] = AutoNumberOfColumns;
         inParams["AutoWriteCacheSize"] = AutoWriteCacheSize;
         inParams["FaultDomainAwareness"] = FaultDomainAwareness;
         inParams["FriendlyName"] = FriendlyName;
         inParams["Interleave"] = Interleave;
         inParams["IsEnclosureAware"] = IsEnclosureAware;
         inParams["NumberOfColumns"] = NumberOfColumns;
         inParams["NumberOfDataCopies"] = NumberOfDataCopies;
         inParams["OtherUsageDescription"] = OtherUsageDescription;
         inParams["PhysicalDiskRedundancy"] = PhysicalDiskRedundancy;
         inParams["PhysicalDisksToUse"] = PhysicalDisksToUse;
         inParams["ProvisioningType"] = ProvisioningType;
         inParams["ReadCacheSize"] = ReadCacheSize;
         inParams["ResiliencySettingName"] = ResiliencySettingName;
         inParams["RunAsJob"] = RunAsJob;
         inParams["Size"] = Size;
         inParams["StorageTiers"] = StorageTiers;
         inParams["StorageTierSizes"] = StorageTierSizes;
         inParams["Usage"] = Usage;
         inParams["UseMaximumSize"] = UseMaximumSize;
         inParams["WriteCacheSize"] = WriteCacheSize;
         return new MSFT_StoragePool_CreateVirtualDiskReturnValue(ManagementObject
            .InvokeMethod("CreateVirtualDisk", inParams, null));
      }

      /// <summary>
      /// Creates a new volume from this pool.
      ///  ReturnValue possible enumeration values:
      ///  0: "Ok",
      ///  3: "AccessDenied",
      ///  4: "NotSupported",
      ///  17: "Busy",
      ///  32768: "Pending",
      ///  32769: "Failed".
      /// </summary>
      public MSFT_StoragePool_CreateVolumeReturnValue CreateVolume(string AccessPath, uint? AllocationUnitSize,
         MSFT_FileServer FileServer, uint? FileSystem, string FriendlyName, uint? NumberOfColumns,
         uint? PhysicalDiskRedundancy, uint? ProvisioningType, ulong? ReadCacheSize, string ResiliencySettingName,
         bool? RunAsJob, ulong? Size, MSFT_StorageTier[][] StorageTiers, ulong?[] StorageTierSizes)
      {
         ManagementBaseObject inParams = ManagementObject.GetMethodParameters("CreateVolume");
         inParams["AccessPath"] = AccessPath;
         inParams["AllocationUnitSize"] = AllocationUnitSize;
         inParams["FileServer"] = FileServer;
         inParams["FileSystem"] = FileSystem;
         inParams["FriendlyName"] = FriendlyName;
         inParams["NumberOfColumns"] = NumberOfColumns;
         inParams["PhysicalDiskRedundancy"] = PhysicalDiskRedundancy;
         inParams["ProvisioningType"] = ProvisioningType;
         inParams["ReadCacheSize"] = ReadCacheSize;
         inParams["ResiliencySettingName"] = ResiliencySettingName;
         inParams["RunAsJob"] = RunAsJob;
         inParams["Size"] = Size;
         inParams["StorageTiers"] = StorageTiers;
         inParams["StorageTierSizes"] = StorageTierSizes;
         return new MSFT_StoragePool_CreateVolumeReturnValue(ManagementObject.InvokeMethod("CreateVolume",
            inParams, null));
      }

      /// <summary>
      /// Creates a new storage tier in this pool.
      ///  ReturnValue possible enumeration values:
      ///  0: "Ok",
      ///  3: "AccessDenied",
      ///  4: "NotSupported",
      ///  17: "Busy",
      ///  32768: "Pending",
      ///  32769: "Failed".
      /// </summary>
      public MSFT_StoragePool_CreateStorageTierReturnValue CreateStorageTier(string Description,
         string FriendlyName, uint? MediaType, bool? RunAsJob)
      {
         ManagementBaseObject inParams = ManagementObject.GetMethodParameters("CreateStorageTier");
         inParams["Description"] = Description;
         inParams["FriendlyName"] = FriendlyName;
         inParams["MediaType"] = MediaType;
         inParams["RunAsJob"] = RunAsJob;
         return new MSFT_StoragePool_CreateStorageTierReturnValue(ManagementObject.InvokeMethod("CreateStorageTier",
            inParams, null));
      }

      /// <summary>
      /// Deletes this pool
      ///  ReturnValue possible enumeration values:
      ///  0: "Ok",
      ///  3: "AccessDenied",
      ///  4: "NotSupported",
      ///  17: "Busy",
      ///  32768: "Pending",
      ///  32769: "Failed".
      /// </summary>
      public MSFT_StoragePool_DeleteObjectReturnValue DeleteObject(bool? RunAsJob)
      {
         ManagementBaseObject inParams = ManagementObject.GetMethodParameters("DeleteObject");
         inParams["RunAsJob"] = RunAsJob;
         return new MSFT_StoragePool_DeleteObjectReturnValue(ManagementObject.InvokeMethod("DeleteObject", inParams,
            null));
      }

      /// <summary>
      /// Upgrades the pool to the latest version on this system
      ///  ReturnValue possible enumeration values:
      ///  0: "Ok",
      ///  3: "AccessDenied",
      ///  4: "NotSupported",
      ///  17: "Busy",
      ///  32768: "Pending",
      ///  32769: "Failed".
      /// </summary>
      public MSFT_StoragePool_UpgradeReturnValue Upgrade()
      {
         ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Upgrade");
         return new MSFT_StoragePool_UpgradeReturnValue(ManagementObject.InvokeMethod("Upgrade", inParams, null));
      }

      /// <summary>
      /// Initiates Repair/Rebalance for the pool.
      ///  ReturnValue possible enumeration values:
      ///  0: "Ok",
      ///  3: "AccessDenied",
      ///  4: "NotSupported",
      ///  17: "Busy",
      ///  32768: "Pending",
      ///  32769: "Failed".
      /// </summary>
      public MSFT_StoragePool_OptimizeReturnValue Optimize(bool? RunAsJob)
      {
         ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Optimize");
         inParams["RunAsJob"] = RunAsJob;
         return new MSFT_StoragePool_OptimizeReturnValue(ManagementObject.InvokeMethod("Optimize", inParams, null));
      }

      /// <summary>
      /// Adds physical disks to a pool.
      ///  ReturnValue possible enumeration values:
      ///  0: "Ok",
      ///  3: "AccessDenied",
      ///  4: "NotSupported",
      ///  17: "Busy",
      ///  32768: "Pending",
      ///  32769: "Failed".
      /// </summary>
      public MSFT_StoragePool_AddPhysicalDiskReturnValue AddPhysicalDisk(MSFT_PhysicalDisk[][] PhysicalDisks,
         bool? RunAsJob, uint? Usage)
      {
         ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AddPhysicalDisk");
         inParams["PhysicalDisks"] = PhysicalDisks;
         inParams["RunAsJob"] = RunAsJob;
         inParams["Usage"] = Usage;
         return new MSFT_StoragePool_AddPhysicalDiskReturnValue(ManagementObject.InvokeMethod("AddPhysicalDisk",
            inParams, null));
      }

      /// <summary>
      /// Removes physical disks from a pool.
      ///  ReturnValue possible enumeration values:
      ///  0: "Ok",
      ///  3: "AccessDenied",
      ///  4: "NotSupported",
      ///  17: "Busy",
      ///  32768: "Pending",
      ///  32769: "Failed".
      /// </summary>
      public MSFT_StoragePool_RemovePhysicalDiskReturnValue RemovePhysicalDisk(MSFT_PhysicalDisk[][] PhysicalDisks,
         bool? RunAsJob)
      {
         ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RemovePhysicalDisk");
         inParams["PhysicalDisks"] = PhysicalDisks;
         inParams["RunAsJob"] = RunAsJob;
         return new MSFT_StoragePool_RemovePhysicalDiskReturnValue(ManagementObject.InvokeMethod("RemovePhysicalDisk",
            inParams, null));
      }

      /// <summary>
      /// Gets the possible sizes for full size virtual disks using specified fault resilency and
      /// redundancy.
      ///  ReturnValue possible enumeration values:
      ///  0: "Ok",
      ///  3: "AccessDenied",
      ///  4: "NotSupported",
      ///  17: "Busy",
      ///  32768: "Pending",
      ///  32769: "Failed".
      /// </summary>
      public MSFT_StoragePool_GetSupportedSizeReturnValue GetSupportedSize(uint? FaultDomainAwareness,
         string ResiliencySettingName)
      {
         ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetSupportedSize");
         inParams["FaultDomainAwareness"] = FaultDomainAwareness;
         inParams["ResiliencySettingName"] = ResiliencySettingName;
         return new MSFT_StoragePool_GetSupportedSizeReturnValue(ManagementObject.InvokeMethod("GetSupportedSize",
            inParams, null));
      }

      /// <summary>
      /// Returns the security descriptor a current storage pool object.
      ///  ReturnValue possible enumeration values:
      ///  0: "Ok",
      ///  3: "AccessDenied",
      ///  4: "NotSupported",
      ///  17: "Busy",
      ///  32768: "Pending",
      ///  32769: "Failed".
      /// </summary>
      public MSFT_StoragePool_GetSecurityDescriptorReturnValue GetSecurityDescriptor()
      {
         ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetSecurityDescriptor");
         return new MSFT_StoragePool_GetSecurityDescriptorReturnValue(ManagementObject
            .InvokeMethod("GetSecurityDescriptor", inParams, null));
      }

      /// <summary>
      /// Sets the security descriptor on the current storage pool object.
      ///  ReturnValue possible enumeration values:
      ///  0: "Ok",
      ///  3: "AccessDenied",
      ///  4: "NotSupported",
      ///  17: "Busy",
      ///  32768: "Pending",
      ///  32769: "Failed".
      /// </summary>
      public MSFT_StoragePool_SetSecurityDescriptorReturnValue SetSecurityDescriptor(string SecurityDescriptor)
      {
         ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetSecurityDescriptor");
         inParams["SecurityDescriptor"] = SecurityDescriptor;
         return new MSFT_StoragePool_SetSecurityDescriptorReturnValue(ManagementObject
            .InvokeMethod("SetSecurityDescriptor", inParams, null));
      }

      /// <summary>
      /// Sets the friendly name of the current storage pool.
      ///  ReturnValue possible enumeration values:
      ///  0: "Ok",
      ///  3: "AccessDenied",
      ///  4: "NotSupported",
      ///  17: "Busy",
      ///  32768: "Pending",
      ///  32769: "Failed".
      /// </summary>
      public MSFT_StoragePool_SetFriendlyNameReturnValue SetFriendlyName(string FriendlyName)
      {
         ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetFriendlyName");
         inParams["FriendlyName"] = FriendlyName;
         return new MSFT_StoragePool_SetFriendlyNameReturnValue(ManagementObject.InvokeMethod("SetFriendlyName",
            inParams, null));
      }

      /// <summary>
      /// Sets the usage for the current storage pool.
      ///  ReturnValue possible enumeration values:
      ///  0: "Ok",
      ///  3: "AccessDenied",
      ///  4: "NotSupported",
      ///  17: "Busy",
      ///  32768: "Pending",
      ///  32769: "Failed".
      /// </summary>
      public MSFT_StoragePool_SetUsageReturnValue SetUsage(string OtherUsageDescription, uint? Usage)
      {
         ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetUsage");
         inParams["OtherUsageDescription"] = OtherUsageDescription;
         inParams["Usage"] = Usage;
         return new MSFT_StoragePool_SetUsageReturnValue(ManagementObject.InvokeMethod("SetUsage", inParams, null));
      }

      /// <summary>
      /// Sets the default attributes for the current storage pool.
      ///  ReturnValue possible enumeration values:
      ///  0: "Ok",
      ///  3: "AccessDenied",
      ///  4: "NotSupported",
      ///  17: "Busy",
      ///  32768: "Pending",
      ///  32769: "Failed".
      /// </summary>
      public MSFT_StoragePool_SetDefaultsReturnValue SetDefaults(bool? AutoWriteCacheSize, bool? EnclosureAwareDefault,
         uint? FaultDomainAwarenessDefault, uint? ProvisioningTypeDefault, string ResiliencySettingNameDefault,
         ulong? WriteCacheSizeDefault)
      {
         ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetDefaults");
         inParams["AutoWriteCacheSize"] = AutoWriteCacheSize;
         inParams["EnclosureAwareDefault"] = EnclosureAwareDefault;
         inParams["FaultDomainAwarenessDefault"] = FaultDomainAwarenessDefault;
         inParams["ProvisioningTypeDefault"] = ProvisioningTypeDefault;
         inParams["ResiliencySettingNameDefault"] = ResiliencySettingNameDefault;
         inParams["WriteCacheSizeDefault"] = WriteCacheSizeDefault;
         return new MSFT_StoragePool_SetDefaultsReturnValue(ManagementObject.InvokeMethod("SetDefaults", inParams,
            null));
      }

      /// <summary>
      /// Sets storage pool attributes on the current storage pool.
      ///  ReturnValue possible enumeration values:
      ///  0: "Ok",
      ///  3: "AccessDenied",
      ///  4: "NotSupported",
      ///  17: "Busy",
      ///  32768: "Pending",
      ///  32769: "Failed".
      /// </summary>
      public MSFT_StoragePool_SetAttributesReturnValue SetAttributes(bool? ClearOnDeallocate, bool? IsPowerProtected,
         bool? IsReadOnly, uint? RepairPolicy, uint? RetireMissingPhysicalDisks,
         uint?[] ThinProvisioningAlertThresholds)
      {
         ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetAttributes");
         inParams["ClearOnDeallocate"] = ClearOnDeallocate;
         inParams["IsPowerProtected"] = IsPowerProtected;
         inParams["IsReadOnly"] = IsReadOnly;
         inParams["RepairPolicy"] = RepairPolicy;
         inParams["RetireMissingPhysicalDisks"] = RetireMissingPhysicalDisks;
         inParams["ThinProvisioningAlertThresholds"] = ThinProvisioningAlertThresholds;
         return new MSFT_StoragePool_SetAttributesReturnValue(ManagementObject.InvokeMethod("SetAttributes", inParams,
            null));
      }
   };
}
