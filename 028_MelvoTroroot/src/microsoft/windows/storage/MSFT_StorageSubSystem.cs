using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_StorageSubSystem
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? AutomaticClusteringEnabled { get { return ManagementObject["AutomaticClusteringEnabled"] as bool?; } set { ManagementObject["AutomaticClusteringEnabled"] = (object)value; } }
        public string CimServerName { get { return ManagementObject["CimServerName"] as string; } set { ManagementObject["CimServerName"] = (object)value; } }
        public uint? CurrentCacheLevel { get { return ManagementObject["CurrentCacheLevel"] as uint?; } set { ManagementObject["CurrentCacheLevel"] = (object)value; } }
        public uint? DataTieringType { get { return ManagementObject["DataTieringType"] as uint?; } set { ManagementObject["DataTieringType"] = (object)value; } }
        public string Description { get { return ManagementObject["Description"] as string; } set { ManagementObject["Description"] = (object)value; } }
        public uint? FaultDomainAwarenessDefault { get { return ManagementObject["FaultDomainAwarenessDefault"] as uint?; } set { ManagementObject["FaultDomainAwarenessDefault"] = (object)value; } }
        public string FirmwareVersion { get { return ManagementObject["FirmwareVersion"] as string; } set { ManagementObject["FirmwareVersion"] = (object)value; } }
        public string FriendlyName { get { return ManagementObject["FriendlyName"] as string; } set { ManagementObject["FriendlyName"] = (object)value; } }
        public uint? HealthStatus { get { return ManagementObject["HealthStatus"] as uint?; } set { ManagementObject["HealthStatus"] = (object)value; } }
        public uint? iSCSITargetCreationScheme { get { return ManagementObject["iSCSITargetCreationScheme"] as uint?; } set { ManagementObject["iSCSITargetCreationScheme"] = (object)value; } }
        public string Manufacturer { get { return ManagementObject["Manufacturer"] as string; } set { ManagementObject["Manufacturer"] = (object)value; } }
        public bool? MaskingClientSelectableDeviceNumbers { get { return ManagementObject["MaskingClientSelectableDeviceNumbers"] as bool?; } set { ManagementObject["MaskingClientSelectableDeviceNumbers"] = (object)value; } }
        public uint? MaskingMapCountMax { get { return ManagementObject["MaskingMapCountMax"] as uint?; } set { ManagementObject["MaskingMapCountMax"] = (object)value; } }
        public bool? MaskingOneInitiatorIdPerView { get { return ManagementObject["MaskingOneInitiatorIdPerView"] as bool?; } set { ManagementObject["MaskingOneInitiatorIdPerView"] = (object)value; } }
        public string[] MaskingOtherValidInitiatorIdTypes { get { return ManagementObject["MaskingOtherValidInitiatorIdTypes"] as string[]; } set { ManagementObject["MaskingOtherValidInitiatorIdTypes"] = (object)value; } }
        public uint? MaskingPortsPerView { get { return ManagementObject["MaskingPortsPerView"] as uint?; } set { ManagementObject["MaskingPortsPerView"] = (object)value; } }
        public uint?[] MaskingValidInitiatorIdTypes { get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["MaskingValidInitiatorIdTypes"]); } set { ManagementObject["MaskingValidInitiatorIdTypes"] = (object)value; } }
        public string Model { get { return ManagementObject["Model"] as string; } set { ManagementObject["Model"] = (object)value; } }
        public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = (object)value; } }
        public uint? NameFormat { get { return ManagementObject["NameFormat"] as uint?; } set { ManagementObject["NameFormat"] = (object)value; } }
        public uint? NumberOfSlots { get { return ManagementObject["NumberOfSlots"] as uint?; } set { ManagementObject["NumberOfSlots"] = (object)value; } }
        public string ObjectId { get { return ManagementObject["ObjectId"] as string; } set { ManagementObject["ObjectId"] = (object)value; } }
        public uint?[] OperationalStatus { get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["OperationalStatus"]); } set { ManagementObject["OperationalStatus"] = (object)value; } }
        public string[] OtherHostTypeDescription { get { return ManagementObject["OtherHostTypeDescription"] as string[]; } set { ManagementObject["OtherHostTypeDescription"] = (object)value; } }
        public string[] OtherIdentifyingInfo { get { return ManagementObject["OtherIdentifyingInfo"] as string[]; } set { ManagementObject["OtherIdentifyingInfo"] = (object)value; } }
        public string[] OtherIdentifyingInfoDescription { get { return ManagementObject["OtherIdentifyingInfoDescription"] as string[]; } set { ManagementObject["OtherIdentifyingInfoDescription"] = (object)value; } }
        public string OtherOperationalStatusDescription { get { return ManagementObject["OtherOperationalStatusDescription"] as string; } set { ManagementObject["OtherOperationalStatusDescription"] = (object)value; } }
        public string PassThroughClass { get { return ManagementObject["PassThroughClass"] as string; } set { ManagementObject["PassThroughClass"] = (object)value; } }
        public string PassThroughIds { get { return ManagementObject["PassThroughIds"] as string; } set { ManagementObject["PassThroughIds"] = (object)value; } }
        public string PassThroughNamespace { get { return ManagementObject["PassThroughNamespace"] as string; } set { ManagementObject["PassThroughNamespace"] = (object)value; } }
        public string PassThroughServer { get { return ManagementObject["PassThroughServer"] as string; } set { ManagementObject["PassThroughServer"] = (object)value; } }
        public uint? PhysicalDisksPerStoragePoolMin { get { return ManagementObject["PhysicalDisksPerStoragePoolMin"] as uint?; } set { ManagementObject["PhysicalDisksPerStoragePoolMin"] = (object)value; } }
        public uint? ReplicasPerSourceCloneMax { get { return ManagementObject["ReplicasPerSourceCloneMax"] as uint?; } set { ManagementObject["ReplicasPerSourceCloneMax"] = (object)value; } }
        public uint? ReplicasPerSourceMirrorMax { get { return ManagementObject["ReplicasPerSourceMirrorMax"] as uint?; } set { ManagementObject["ReplicasPerSourceMirrorMax"] = (object)value; } }
        public uint? ReplicasPerSourceSnapshotMax { get { return ManagementObject["ReplicasPerSourceSnapshotMax"] as uint?; } set { ManagementObject["ReplicasPerSourceSnapshotMax"] = (object)value; } }
        public string SerialNumber { get { return ManagementObject["SerialNumber"] as string; } set { ManagementObject["SerialNumber"] = (object)value; } }
        public uint? StorageConnectionType { get { return ManagementObject["StorageConnectionType"] as uint?; } set { ManagementObject["StorageConnectionType"] = (object)value; } }
        public uint?[] SupportedDeduplicationFileSystemTypes { get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["SupportedDeduplicationFileSystemTypes"]); } set { ManagementObject["SupportedDeduplicationFileSystemTypes"] = (object)value; } }
        public uint?[] SupportedDeduplicationObjectTypes { get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["SupportedDeduplicationObjectTypes"]); } set { ManagementObject["SupportedDeduplicationObjectTypes"] = (object)value; } }
        public uint?[] SupportedFileServerProtocols { get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["SupportedFileServerProtocols"]); } set { ManagementObject["SupportedFileServerProtocols"] = (object)value; } }
        public uint?[] SupportedFileSystems { get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["SupportedFileSystems"]); } set { ManagementObject["SupportedFileSystems"] = (object)value; } }
        public uint?[] SupportedHostType { get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["SupportedHostType"]); } set { ManagementObject["SupportedHostType"] = (object)value; } }
        public bool? SupportsAutomaticStoragePoolSelection { get { return ManagementObject["SupportsAutomaticStoragePoolSelection"] as bool?; } set { ManagementObject["SupportsAutomaticStoragePoolSelection"] = (object)value; } }
        public bool? SupportsCloneLocal { get { return ManagementObject["SupportsCloneLocal"] as bool?; } set { ManagementObject["SupportsCloneLocal"] = (object)value; } }
        public bool? SupportsCloneRemote { get { return ManagementObject["SupportsCloneRemote"] as bool?; } set { ManagementObject["SupportsCloneRemote"] = (object)value; } }
        public bool? SupportsContinuouslyAvailableFileServer { get { return ManagementObject["SupportsContinuouslyAvailableFileServer"] as bool?; } set { ManagementObject["SupportsContinuouslyAvailableFileServer"] = (object)value; } }
        public bool? SupportsFileServer { get { return ManagementObject["SupportsFileServer"] as bool?; } set { ManagementObject["SupportsFileServer"] = (object)value; } }
        public bool? SupportsFileServerCreation { get { return ManagementObject["SupportsFileServerCreation"] as bool?; } set { ManagementObject["SupportsFileServerCreation"] = (object)value; } }
        public bool? SupportsMaskingVirtualDiskToHosts { get { return ManagementObject["SupportsMaskingVirtualDiskToHosts"] as bool?; } set { ManagementObject["SupportsMaskingVirtualDiskToHosts"] = (object)value; } }
        public bool? SupportsMirrorLocal { get { return ManagementObject["SupportsMirrorLocal"] as bool?; } set { ManagementObject["SupportsMirrorLocal"] = (object)value; } }
        public bool? SupportsMirrorRemote { get { return ManagementObject["SupportsMirrorRemote"] as bool?; } set { ManagementObject["SupportsMirrorRemote"] = (object)value; } }
        public bool? SupportsMultipleResiliencySettingsPerStoragePool { get { return ManagementObject["SupportsMultipleResiliencySettingsPerStoragePool"] as bool?; } set { ManagementObject["SupportsMultipleResiliencySettingsPerStoragePool"] = (object)value; } }
        public bool? SupportsSnapshotLocal { get { return ManagementObject["SupportsSnapshotLocal"] as bool?; } set { ManagementObject["SupportsSnapshotLocal"] = (object)value; } }
        public bool? SupportsSnapshotRemote { get { return ManagementObject["SupportsSnapshotRemote"] as bool?; } set { ManagementObject["SupportsSnapshotRemote"] = (object)value; } }
        public bool? SupportsStoragePoolAddPhysicalDisk { get { return ManagementObject["SupportsStoragePoolAddPhysicalDisk"] as bool?; } set { ManagementObject["SupportsStoragePoolAddPhysicalDisk"] = (object)value; } }
        public bool? SupportsStoragePoolCreation { get { return ManagementObject["SupportsStoragePoolCreation"] as bool?; } set { ManagementObject["SupportsStoragePoolCreation"] = (object)value; } }
        public bool? SupportsStoragePoolDeletion { get { return ManagementObject["SupportsStoragePoolDeletion"] as bool?; } set { ManagementObject["SupportsStoragePoolDeletion"] = (object)value; } }
        public bool? SupportsStoragePoolFriendlyNameModification { get { return ManagementObject["SupportsStoragePoolFriendlyNameModification"] as bool?; } set { ManagementObject["SupportsStoragePoolFriendlyNameModification"] = (object)value; } }
        public bool? SupportsStoragePoolRemovePhysicalDisk { get { return ManagementObject["SupportsStoragePoolRemovePhysicalDisk"] as bool?; } set { ManagementObject["SupportsStoragePoolRemovePhysicalDisk"] = (object)value; } }
        public bool? SupportsStorageTierCreation { get { return ManagementObject["SupportsStorageTierCreation"] as bool?; } set { ManagementObject["SupportsStorageTierCreation"] = (object)value; } }
        public bool? SupportsStorageTierDeletion { get { return ManagementObject["SupportsStorageTierDeletion"] as bool?; } set { ManagementObject["SupportsStorageTierDeletion"] = (object)value; } }
        public bool? SupportsStorageTieredVirtualDiskCreation { get { return ManagementObject["SupportsStorageTieredVirtualDiskCreation"] as bool?; } set { ManagementObject["SupportsStorageTieredVirtualDiskCreation"] = (object)value; } }
        public bool? SupportsStorageTierFriendlyNameModification { get { return ManagementObject["SupportsStorageTierFriendlyNameModification"] as bool?; } set { ManagementObject["SupportsStorageTierFriendlyNameModification"] = (object)value; } }
        public bool? SupportsStorageTierResize { get { return ManagementObject["SupportsStorageTierResize"] as bool?; } set { ManagementObject["SupportsStorageTierResize"] = (object)value; } }
        public bool? SupportsVirtualDiskCapacityExpansion { get { return ManagementObject["SupportsVirtualDiskCapacityExpansion"] as bool?; } set { ManagementObject["SupportsVirtualDiskCapacityExpansion"] = (object)value; } }
        public bool? SupportsVirtualDiskCapacityReduction { get { return ManagementObject["SupportsVirtualDiskCapacityReduction"] as bool?; } set { ManagementObject["SupportsVirtualDiskCapacityReduction"] = (object)value; } }
        public bool? SupportsVirtualDiskCreation { get { return ManagementObject["SupportsVirtualDiskCreation"] as bool?; } set { ManagementObject["SupportsVirtualDiskCreation"] = (object)value; } }
        public bool? SupportsVirtualDiskDeletion { get { return ManagementObject["SupportsVirtualDiskDeletion"] as bool?; } set { ManagementObject["SupportsVirtualDiskDeletion"] = (object)value; } }
        public bool? SupportsVirtualDiskModification { get { return ManagementObject["SupportsVirtualDiskModification"] as bool?; } set { ManagementObject["SupportsVirtualDiskModification"] = (object)value; } }
        public bool? SupportsVirtualDiskRepair { get { return ManagementObject["SupportsVirtualDiskRepair"] as bool?; } set { ManagementObject["SupportsVirtualDiskRepair"] = (object)value; } }
        public bool? SupportsVolumeCreation { get { return ManagementObject["SupportsVolumeCreation"] as bool?; } set { ManagementObject["SupportsVolumeCreation"] = (object)value; } }
        public string Tag { get { return ManagementObject["Tag"] as string; } set { ManagementObject["Tag"] = (object)value; } }
        public string UniqueId { get { return ManagementObject["UniqueId"] as string; } set { ManagementObject["UniqueId"] = (object)value; } }

        public MSFT_StorageSubSystem(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSFT_StorageSubSystem> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var wmiObjectList = new List<MSFT_StorageSubSystem>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();
            var selectQuery = @"select * from MSFT_StorageSubSystem";
            if (!string.IsNullOrEmpty(filter))
            {
                selectQuery += " where " + filter;
            }
            var query = new ObjectQuery(selectQuery);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject wmiObject in results)
                    {
                        wmiObjectList.Add(new MSFT_StorageSubSystem(wmiObject));
                    }
                }
            }
            return wmiObjectList;
        }

        public MSFT_StorageSubSystem_CreateStoragePoolReturnValue CreateStoragePool(bool? AutoWriteCacheSize, bool? EnclosureAwareDefault, uint? FaultDomainAwarenessDefault, string FriendlyName, ulong? LogicalSectorSizeDefault, string OtherUsageDescription, MSFT_PhysicalDisk[][] PhysicalDisks, uint? ProvisioningTypeDefault, string ResiliencySettingNameDefault, bool? RunAsJob, uint? Usage, ulong? WriteCacheSizeDefault)
        {
            var inputParameters = ManagementObject.GetMethodParameters("CreateStoragePool");
            inputParameters["AutoWriteCacheSize"] = (object)AutoWriteCacheSize;
            inputParameters["EnclosureAwareDefault"] = (object)EnclosureAwareDefault;
            inputParameters["FaultDomainAwarenessDefault"] = (object)FaultDomainAwarenessDefault;
            inputParameters["FriendlyName"] = (object)FriendlyName;
            inputParameters["LogicalSectorSizeDefault"] = (object)LogicalSectorSizeDefault;
            inputParameters["OtherUsageDescription"] = (object)OtherUsageDescription;
            inputParameters["PhysicalDisks"] = (object)PhysicalDisks;
            inputParameters["ProvisioningTypeDefault"] = (object)ProvisioningTypeDefault;
            inputParameters["ResiliencySettingNameDefault"] = (object)ResiliencySettingNameDefault;
            inputParameters["RunAsJob"] = (object)RunAsJob;
            inputParameters["Usage"] = (object)Usage;
            inputParameters["WriteCacheSizeDefault"] = (object)WriteCacheSizeDefault;
            return new MSFT_StorageSubSystem_CreateStoragePoolReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("CreateStoragePool", inputParameters, (InvokeMethodOptions)null));
        }

        public MSFT_StorageSubSystem_CreateVirtualDiskReturnValue CreateVirtualDisk(uint? FaultDomainAwareness, string FriendlyName, ulong? Interleave, bool? IsEnclosureAware, uint? NumberOfColumns, uint? NumberOfDataCopies, string OtherUsageDescription, uint? ParityLayout, uint? PhysicalDiskRedundancy, uint? ProvisioningType, bool? RequestNoSinglePointOfFailure, bool? RunAsJob, ulong? Size, uint? Usage, bool? UseMaximumSize)
        {
            var inputParameters = ManagementObject.GetMethodParameters("CreateVirtualDisk");
            inputParameters["FaultDomainAwareness"] = (object)FaultDomainAwareness;
            inputParameters["FriendlyName"] = (object)FriendlyName;
            inputParameters["Interleave"] = (object)Interleave;
            inputParameters["IsEnclosureAware"] = (object)IsEnclosureAware;
            inputParameters["NumberOfColumns"] = (object)NumberOfColumns;
            inputParameters["NumberOfDataCopies"] = (object)NumberOfDataCopies;
            inputParameters["OtherUsageDescription"] = (object)OtherUsageDescription;
            inputParameters["ParityLayout"] = (object)ParityLayout;
            inputParameters["PhysicalDiskRedundancy"] = (object)PhysicalDiskRedundancy;
            inputParameters["ProvisioningType"] = (object)ProvisioningType;
            inputParameters["RequestNoSinglePointOfFailure"] = (object)RequestNoSinglePointOfFailure;
            inputParameters["RunAsJob"] = (object)RunAsJob;
            inputParameters["Size"] = (object)Size;
            inputParameters["Usage"] = (object)Usage;
            inputParameters["UseMaximumSize"] = (object)UseMaximumSize;
            return new MSFT_StorageSubSystem_CreateVirtualDiskReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("CreateVirtualDisk", inputParameters, (InvokeMethodOptions)null));
        }

        public MSFT_StorageSubSystem_CreateMaskingSetReturnValue CreateMaskingSet(uint?[] DeviceAccesses, string[] DeviceNumbers, string FriendlyName, uint? HostType, string[] InitiatorAddresses, bool? RunAsJob, string[] TargetPortAddresses, string[] VirtualDiskNames)
        {
            var inputParameters = ManagementObject.GetMethodParameters("CreateMaskingSet");
            inputParameters["DeviceAccesses"] = (object)DeviceAccesses;
            inputParameters["DeviceNumbers"] = (object)DeviceNumbers;
            inputParameters["FriendlyName"] = (object)FriendlyName;
            inputParameters["HostType"] = (object)HostType;
            inputParameters["InitiatorAddresses"] = (object)InitiatorAddresses;
            inputParameters["RunAsJob"] = (object)RunAsJob;
            inputParameters["TargetPortAddresses"] = (object)TargetPortAddresses;
            inputParameters["VirtualDiskNames"] = (object)VirtualDiskNames;
            return new MSFT_StorageSubSystem_CreateMaskingSetReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("CreateMaskingSet", inputParameters, (InvokeMethodOptions)null));
        }

        public MSFT_StorageSubSystem_GetSecurityDescriptorReturnValue GetSecurityDescriptor()
        {
            var inputParameters = ManagementObject.GetMethodParameters("GetSecurityDescriptor");
            return new MSFT_StorageSubSystem_GetSecurityDescriptorReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("GetSecurityDescriptor", inputParameters, (InvokeMethodOptions)null));
        }

        public MSFT_StorageSubSystem_SetSecurityDescriptorReturnValue SetSecurityDescriptor(string SecurityDescriptor)
        {
            var inputParameters = ManagementObject.GetMethodParameters("SetSecurityDescriptor");
            inputParameters["SecurityDescriptor"] = (object)SecurityDescriptor;
            return new MSFT_StorageSubSystem_SetSecurityDescriptorReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("SetSecurityDescriptor", inputParameters, (InvokeMethodOptions)null));
        }

        public MSFT_StorageSubSystem_SetDescriptionReturnValue SetDescription(string Description)
        {
            var inputParameters = ManagementObject.GetMethodParameters("SetDescription");
            inputParameters["Description"] = (object)Description;
            return new MSFT_StorageSubSystem_SetDescriptionReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("SetDescription", inputParameters, (InvokeMethodOptions)null));
        }

        public MSFT_StorageSubSystem_SetAttributesReturnValue SetAttributes(bool? AutomaticClusteringEnabled, uint? FaultDomainAwarenessDefault)
        {
            var inputParameters = ManagementObject.GetMethodParameters("SetAttributes");
            inputParameters["AutomaticClusteringEnabled"] = (object)AutomaticClusteringEnabled;
            inputParameters["FaultDomainAwarenessDefault"] = (object)FaultDomainAwarenessDefault;
            return new MSFT_StorageSubSystem_SetAttributesReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("SetAttributes", inputParameters, (InvokeMethodOptions)null));
        }

        public MSFT_StorageSubSystem_CreateReplicationRelationshipReturnValue CreateReplicationRelationship(string FriendlyName, uint? RecoveryPointObjective, bool? RunAsJob, MSFT_ReplicationGroup SourceGroup, MSFT_ReplicationSettings SourceGroupSettings, string SourceReplicationGroupDescription, string SourceReplicationGroupFriendlyName, MSFT_StorageObject[][] SourceStorageElements, uint? SyncType, MSFT_ReplicationGroup TargetGroup, MSFT_ReplicationSettings TargetGroupSettings, string TargetReplicationGroupDescription, string TargetReplicationGroupFriendlyName, MSFT_StorageObject[][] TargetStorageElements, MSFT_StoragePool TargetStoragePool, MSFT_StoragePool[][] TargetStoragePools, MSFT_ReplicaPeer TargetStorageSubsystem)
        {
            var inputParameters = ManagementObject.GetMethodParameters("CreateReplicationRelationship");
            inputParameters["FriendlyName"] = (object)FriendlyName;
            inputParameters["RecoveryPointObjective"] = (object)RecoveryPointObjective;
            inputParameters["RunAsJob"] = (object)RunAsJob;
            inputParameters["SourceGroup"] = (object)SourceGroup;
            inputParameters["SourceGroupSettings"] = (object)SourceGroupSettings;
            inputParameters["SourceReplicationGroupDescription"] = (object)SourceReplicationGroupDescription;
            inputParameters["SourceReplicationGroupFriendlyName"] = (object)SourceReplicationGroupFriendlyName;
            inputParameters["SourceStorageElements"] = (object)SourceStorageElements;
            inputParameters["SyncType"] = (object)SyncType;
            inputParameters["TargetGroup"] = (object)TargetGroup;
            inputParameters["TargetGroupSettings"] = (object)TargetGroupSettings;
            inputParameters["TargetReplicationGroupDescription"] = (object)TargetReplicationGroupDescription;
            inputParameters["TargetReplicationGroupFriendlyName"] = (object)TargetReplicationGroupFriendlyName;
            inputParameters["TargetStorageElements"] = (object)TargetStorageElements;
            inputParameters["TargetStoragePool"] = (object)TargetStoragePool;
            inputParameters["TargetStoragePools"] = (object)TargetStoragePools;
            inputParameters["TargetStorageSubsystem"] = (object)TargetStorageSubsystem;
            return new MSFT_StorageSubSystem_CreateReplicationRelationshipReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("CreateReplicationRelationship", inputParameters, (InvokeMethodOptions)null));
        }

        public MSFT_StorageSubSystem_DeleteReplicationRelationshipReturnValue DeleteReplicationRelationship(bool? RunAsJob, MSFT_ReplicationGroup SourceReplicationGroup, MSFT_ReplicaPeer TargetGroupReplicaPeer)
        {
            var inputParameters = ManagementObject.GetMethodParameters("DeleteReplicationRelationship");
            inputParameters["RunAsJob"] = (object)RunAsJob;
            inputParameters["SourceReplicationGroup"] = (object)SourceReplicationGroup;
            inputParameters["TargetGroupReplicaPeer"] = (object)TargetGroupReplicaPeer;
            return new MSFT_StorageSubSystem_DeleteReplicationRelationshipReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("DeleteReplicationRelationship", inputParameters, (InvokeMethodOptions)null));
        }

        public MSFT_StorageSubSystem_CreateReplicationGroupReturnValue CreateReplicationGroup(string Description, string FriendlyName, MSFT_ReplicationSettings ReplicationSettings, bool? RunAsJob, MSFT_StorageObject[][] StorageElements)
        {
            var inputParameters = ManagementObject.GetMethodParameters("CreateReplicationGroup");
            inputParameters["Description"] = (object)Description;
            inputParameters["FriendlyName"] = (object)FriendlyName;
            inputParameters["ReplicationSettings"] = (object)ReplicationSettings;
            inputParameters["RunAsJob"] = (object)RunAsJob;
            inputParameters["StorageElements"] = (object)StorageElements;
            return new MSFT_StorageSubSystem_CreateReplicationGroupReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("CreateReplicationGroup", inputParameters, (InvokeMethodOptions)null));
        }

        public MSFT_StorageSubSystem_CreateFileServerReturnValue CreateFileServer(uint?[] FileSharingProtocols, string FriendlyName, string[] HostNames, bool? RunAsJob)
        {
            var inputParameters = ManagementObject.GetMethodParameters("CreateFileServer");
            inputParameters["FileSharingProtocols"] = (object)FileSharingProtocols;
            inputParameters["FriendlyName"] = (object)FriendlyName;
            inputParameters["HostNames"] = (object)HostNames;
            inputParameters["RunAsJob"] = (object)RunAsJob;
            return new MSFT_StorageSubSystem_CreateFileServerReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("CreateFileServer", inputParameters, (InvokeMethodOptions)null));
        }

        public MSFT_StorageSubSystem_GetDiagnosticInfoReturnValue GetDiagnosticInfo(string ActivityId, bool? CopyExistingInfoOnly, string DestinationPath, bool? ExcludeDiagnosticLog, bool? ExcludeLiveDump, bool? ExcludeOperationalLog, uint? TimeSpan)
        {
            var inputParameters = ManagementObject.GetMethodParameters("GetDiagnosticInfo");
            inputParameters["ActivityId"] = (object)ActivityId;
            inputParameters["CopyExistingInfoOnly"] = (object)CopyExistingInfoOnly;
            inputParameters["DestinationPath"] = (object)DestinationPath;
            inputParameters["ExcludeDiagnosticLog"] = (object)ExcludeDiagnosticLog;
            inputParameters["ExcludeLiveDump"] = (object)ExcludeLiveDump;
            inputParameters["ExcludeOperationalLog"] = (object)ExcludeOperationalLog;
            inputParameters["TimeSpan"] = (object)TimeSpan;
            return new MSFT_StorageSubSystem_GetDiagnosticInfoReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("GetDiagnosticInfo", inputParameters, (InvokeMethodOptions)null));
        }

        public MSFT_StorageSubSystem_ClearDiagnosticInfoReturnValue ClearDiagnosticInfo()
        {
            var inputParameters = ManagementObject.GetMethodParameters("ClearDiagnosticInfo");
            return new MSFT_StorageSubSystem_ClearDiagnosticInfoReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("ClearDiagnosticInfo", inputParameters, (InvokeMethodOptions)null));
        }

        public MSFT_StorageSubSystem_StartDiagnosticLogReturnValue StartDiagnosticLog(uint? Level, ulong? MaxLogSize)
        {
            var inputParameters = ManagementObject.GetMethodParameters("StartDiagnosticLog");
            inputParameters["Level"] = (object)Level;
            inputParameters["MaxLogSize"] = (object)MaxLogSize;
            return new MSFT_StorageSubSystem_StartDiagnosticLogReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("StartDiagnosticLog", inputParameters, (InvokeMethodOptions)null));
        }

        public MSFT_StorageSubSystem_StopDiagnosticLogReturnValue StopDiagnosticLog()
        {
            var inputParameters = ManagementObject.GetMethodParameters("StopDiagnosticLog");
            return new MSFT_StorageSubSystem_StopDiagnosticLogReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("StopDiagnosticLog", inputParameters, (InvokeMethodOptions)null));
        }

        public MSFT_StorageSubSystem_DiagnoseReturnValue Diagnose()
        {
            var inputParameters = ManagementObject.GetMethodParameters("Diagnose");
            return new MSFT_StorageSubSystem_DiagnoseReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("Diagnose", inputParameters, (InvokeMethodOptions)null));
        }

        public class MSFT_StorageSubSystem_CreateStoragePoolReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public string CreatedStorageJob { get { return ManagementBaseObject["CreatedStorageJob"] as string; } set { ManagementBaseObject["CreatedStorageJob"] = (object)value; } }
            public MSFT_StoragePool CreatedStoragePool { get { return ManagementBaseObject["CreatedStoragePool"] as MSFT_StoragePool; } set { ManagementBaseObject["CreatedStoragePool"] = (object)value; } }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = (object)value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = (object)value; } }

            public MSFT_StorageSubSystem_CreateStoragePoolReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        public class MSFT_StorageSubSystem_CreateVirtualDiskReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public string CreatedStorageJob { get { return ManagementBaseObject["CreatedStorageJob"] as string; } set { ManagementBaseObject["CreatedStorageJob"] = (object)value; } }
            public MSFT_VirtualDisk CreatedVirtualDisk { get { return ManagementBaseObject["CreatedVirtualDisk"] as MSFT_VirtualDisk; } set { ManagementBaseObject["CreatedVirtualDisk"] = (object)value; } }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = (object)value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = (object)value; } }
            public ulong? Size { get { return ManagementBaseObject["Size"] as ulong?; } set { ManagementBaseObject["Size"] = (object)value; } }

            public MSFT_StorageSubSystem_CreateVirtualDiskReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class MSFT_StorageSubSystem_CreateMaskingSetReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_MaskingSet CreatedMaskingSet { get { return ManagementBaseObject["CreatedMaskingSet"] as MSFT_MaskingSet; } set { ManagementBaseObject["CreatedMaskingSet"] = (object)value; } }
            public string CreatedStorageJob { get { return ManagementBaseObject["CreatedStorageJob"] as string; } set { ManagementBaseObject["CreatedStorageJob"] = (object)value; } }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = (object)value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = (object)value; } }

            public MSFT_StorageSubSystem_CreateMaskingSetReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        public class MSFT_StorageSubSystem_GetSecurityDescriptorReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = (object)value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = (object)value; } }
            public string SecurityDescriptor { get { return ManagementBaseObject["SecurityDescriptor"] as string; } set { ManagementBaseObject["SecurityDescriptor"] = (object)value; } }

            public MSFT_StorageSubSystem_GetSecurityDescriptorReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class MSFT_StorageSubSystem_SetSecurityDescriptorReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = (object)value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = (object)value; } }

            public MSFT_StorageSubSystem_SetSecurityDescriptorReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class MSFT_StorageSubSystem_SetDescriptionReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = (object)value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = (object)value; } }

            public MSFT_StorageSubSystem_SetDescriptionReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class MSFT_StorageSubSystem_SetAttributesReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = (object)value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = (object)value; } }

            public MSFT_StorageSubSystem_SetAttributesReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class MSFT_StorageSubSystem_CreateReplicationRelationshipReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_ReplicaPeer CreatedReplicaPeer { get { return ManagementBaseObject["CreatedReplicaPeer"] as MSFT_ReplicaPeer; } set { ManagementBaseObject["CreatedReplicaPeer"] = (object)value; } }
            public string CreatedStorageJob { get { return ManagementBaseObject["CreatedStorageJob"] as string; } set { ManagementBaseObject["CreatedStorageJob"] = (object)value; } }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = (object)value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = (object)value; } }
            public MSFT_ReplicationGroup SourceGroup { get { return ManagementBaseObject["SourceGroup"] as MSFT_ReplicationGroup; } set { ManagementBaseObject["SourceGroup"] = (object)value; } }

            public MSFT_StorageSubSystem_CreateReplicationRelationshipReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class MSFT_StorageSubSystem_DeleteReplicationRelationshipReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public string CreatedStorageJob { get { return ManagementBaseObject["CreatedStorageJob"] as string; } set { ManagementBaseObject["CreatedStorageJob"] = (object)value; } }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = (object)value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = (object)value; } }

            public MSFT_StorageSubSystem_DeleteReplicationRelationshipReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class MSFT_StorageSubSystem_CreateReplicationGroupReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_ReplicationGroup CreatedReplicationGroup { get { return ManagementBaseObject["CreatedReplicationGroup"] as MSFT_ReplicationGroup; } set { ManagementBaseObject["CreatedReplicationGroup"] = (object)value; } }
            public string CreatedStorageJob { get { return ManagementBaseObject["CreatedStorageJob"] as string; } set { ManagementBaseObject["CreatedStorageJob"] = (object)value; } }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = (object)value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = (object)value; } }

            public MSFT_StorageSubSystem_CreateReplicationGroupReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class MSFT_StorageSubSystem_CreateFileServerReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_FileServer CreatedFileServer { get { return ManagementBaseObject["CreatedFileServer"] as MSFT_FileServer; } set { ManagementBaseObject["CreatedFileServer"] = (object)value; } }
            public string CreatedStorageJob { get { return ManagementBaseObject["CreatedStorageJob"] as string; } set { ManagementBaseObject["CreatedStorageJob"] = (object)value; } }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = (object)value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = (object)value; } }

            public MSFT_StorageSubSystem_CreateFileServerReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class MSFT_StorageSubSystem_GetDiagnosticInfoReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = (object)value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = (object)value; } }

            public MSFT_StorageSubSystem_GetDiagnosticInfoReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class MSFT_StorageSubSystem_ClearDiagnosticInfoReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = (object)value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = (object)value; } }

            public MSFT_StorageSubSystem_ClearDiagnosticInfoReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class MSFT_StorageSubSystem_StartDiagnosticLogReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = (object)value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = (object)value; } }

            public MSFT_StorageSubSystem_StartDiagnosticLogReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class MSFT_StorageSubSystem_StopDiagnosticLogReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = (object)value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = (object)value; } }

            public MSFT_StorageSubSystem_StopDiagnosticLogReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class MSFT_StorageSubSystem_DiagnoseReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageDiagnoseResult[][] DiagnoseResults { get { return ManagementBaseObject["DiagnoseResults"] as MSFT_StorageDiagnoseResult[][]; } set { ManagementBaseObject["DiagnoseResults"] = (object)value; } }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = (object)value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = (object)value; } }

            public MSFT_StorageSubSystem_DiagnoseReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
    }
}
