/*
 * Gives typed access to storage subsystem objects in the WMI namespace
 * Root\Microsoft\Windows\Storage on a local or remote machine. GetInstances runs a WQL select
 * against that namespace and wraps each returned ManagementObject. The wrapper's properties then
 * read and write that object's properties by name. Each method puts its arguments into the
 * in-parameters of the WMI method with the same name, calls InvokeMethod on the held object, and
 * passes the out-parameters to a nested result class. The only state is the ManagementObject
 * behind each wrapper, and it must be set before any property or method is used.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    /// <summary>
    /// Each instance is a view over one ManagementObject and caches no property values. Every read
    /// goes through the object's indexer, and every write changes that object rather than a field
    /// of this class.
    /// </summary>
    public class MSFT_StorageSubSystem
    {
        /// <summary>
        /// The only state the class holds; the constructor and GetInstances fill it. There is no
        /// null check, so with null here every property and method below throws
        /// NullReferenceException. It can be replaced through the setter, and from then on every
        /// property reads the new object.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The getter uses `as bool?`, which gives null both when the property is unset and when
        /// the stored value is not a boxed bool, so a caller cannot tell those cases apart. The
        /// setter only assigns the property on the held object. Nothing in this class calls Put, so
        /// the change stays local unless the caller commits it.
        /// </summary>
        public bool? AutomaticClusteringEnabled { get { return ManagementObject["AutomaticClusteringEnabled"] as bool?; } set { ManagementObject["AutomaticClusteringEnabled"] = value; } }
        /// <summary>
        /// String properties read as null when the value is missing or is not a string. An empty
        /// string comes back unchanged.
        /// </summary>
        public string CimServerName { get { return ManagementObject["CimServerName"] as string; } set { ManagementObject["CimServerName"] = value; } }
        /// <summary>
        /// `as uint?` unboxes only a boxed uint. A boxed uint 3 reads back as 3, but the same
        /// number boxed as int or ushort reads as null instead of being converted. Every uint?
        /// property in the class is read this way.
        /// </summary>
        public uint? CurrentCacheLevel { get { return ManagementObject["CurrentCacheLevel"] as uint?; } set { ManagementObject["CurrentCacheLevel"] = value; } }
        public uint? DataTieringType { get { return ManagementObject["DataTieringType"] as uint?; } set { ManagementObject["DataTieringType"] = value; } }
        public string Description { get { return ManagementObject["Description"] as string; } set { ManagementObject["Description"] = value; } }
        public uint? FaultDomainAwarenessDefault { get { return ManagementObject["FaultDomainAwarenessDefault"] as uint?; } set { ManagementObject["FaultDomainAwarenessDefault"] = value; } }
        public string FirmwareVersion { get { return ManagementObject["FirmwareVersion"] as string; } set { ManagementObject["FirmwareVersion"] = value; } }
        public string FriendlyName { get { return ManagementObject["FriendlyName"] as string; } set { ManagementObject["FriendlyName"] = value; } }
        public uint? HealthStatus { get { return ManagementObject["HealthStatus"] as uint?; } set { ManagementObject["HealthStatus"] = value; } }
        public uint? iSCSITargetCreationScheme { get { return ManagementObject["iSCSITargetCreationScheme"] as uint?; } set { ManagementObject["iSCSITargetCreationScheme"] = value; } }
        public string Manufacturer { get { return ManagementObject["Manufacturer"] as string; } set { ManagementObject["Manufacturer"] = value; } }
        public bool? MaskingClientSelectableDeviceNumbers { get { return ManagementObject["MaskingClientSelectableDeviceNumbers"] as bool?; } set { ManagementObject["MaskingClientSelectableDeviceNumbers"] = value; } }
        public uint? MaskingMapCountMax { get { return ManagementObject["MaskingMapCountMax"] as uint?; } set { ManagementObject["MaskingMapCountMax"] = value; } }
        public bool? MaskingOneInitiatorIdPerView { get { return ManagementObject["MaskingOneInitiatorIdPerView"] as bool?; } set { ManagementObject["MaskingOneInitiatorIdPerView"] = value; } }
        /// <summary>
        /// String arrays are cast as a whole with `as string[]`. A missing value or an array of any
        /// other element type gives null; elements are not converted one by one.
        /// </summary>
        public string[] MaskingOtherValidInitiatorIdTypes { get { return ManagementObject["MaskingOtherValidInitiatorIdTypes"] as string[]; } set { ManagementObject["MaskingOtherValidInitiatorIdTypes"] = value; } }
        public uint? MaskingPortsPerView { get { return ManagementObject["MaskingPortsPerView"] as uint?; } set { ManagementObject["MaskingPortsPerView"] = value; } }
        /// <summary>
        /// Unlike the scalar properties, uint arrays are not read with `as`. The raw value goes to
        /// ToNullableUIntArray on CIM_VolatileStorage, so that helper decides the null and element
        /// handling. The setter stores the uint?[] as given, so reads and writes take different
        /// paths.
        /// </summary>
        public uint?[] MaskingValidInitiatorIdTypes { get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["MaskingValidInitiatorIdTypes"]); } set { ManagementObject["MaskingValidInitiatorIdTypes"] = value; } }
        public string Model { get { return ManagementObject["Model"] as string; } set { ManagementObject["Model"] = value; } }
        public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } }
        public uint? NameFormat { get { return ManagementObject["NameFormat"] as uint?; } set { ManagementObject["NameFormat"] = value; } }
        public uint? NumberOfSlots { get { return ManagementObject["NumberOfSlots"] as uint?; } set { ManagementObject["NumberOfSlots"] = value; } }
        public string ObjectId { get { return ManagementObject["ObjectId"] as string; } set { ManagementObject["ObjectId"] = value; } }
        /// <summary>
        /// Read through the same helper as the other uint?[] properties. The result is an array, so
        /// a caller must be ready for several entries, and also for null or an empty array,
        /// depending on what the helper returns for a missing value.
        /// </summary>
        public uint?[] OperationalStatus { get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["OperationalStatus"]); } set { ManagementObject["OperationalStatus"] = value; } }
        public string[] OtherHostTypeDescription { get { return ManagementObject["OtherHostTypeDescription"] as string[]; } set { ManagementObject["OtherHostTypeDescription"] = value; } }
        public string[] OtherIdentifyingInfo { get { return ManagementObject["OtherIdentifyingInfo"] as string[]; } set { ManagementObject["OtherIdentifyingInfo"] = value; } }
        public string[] OtherIdentifyingInfoDescription { get { return ManagementObject["OtherIdentifyingInfoDescription"] as string[]; } set { ManagementObject["OtherIdentifyingInfoDescription"] = value; } }
        public string OtherOperationalStatusDescription { get { return ManagementObject["OtherOperationalStatusDescription"] as string; } set { ManagementObject["OtherOperationalStatusDescription"] = value; } }
        public string PassThroughClass { get { return ManagementObject["PassThroughClass"] as string; } set { ManagementObject["PassThroughClass"] = value; } }
        public string PassThroughIds { get { return ManagementObject["PassThroughIds"] as string; } set { ManagementObject["PassThroughIds"] = value; } }
        public string PassThroughNamespace { get { return ManagementObject["PassThroughNamespace"] as string; } set { ManagementObject["PassThroughNamespace"] = value; } }
        public string PassThroughServer { get { return ManagementObject["PassThroughServer"] as string; } set { ManagementObject["PassThroughServer"] = value; } }
        public uint? PhysicalDisksPerStoragePoolMin { get { return ManagementObject["PhysicalDisksPerStoragePoolMin"] as uint?; } set { ManagementObject["PhysicalDisksPerStoragePoolMin"] = value; } }
        public uint? ReplicasPerSourceCloneMax { get { return ManagementObject["ReplicasPerSourceCloneMax"] as uint?; } set { ManagementObject["ReplicasPerSourceCloneMax"] = value; } }
        public uint? ReplicasPerSourceMirrorMax { get { return ManagementObject["ReplicasPerSourceMirrorMax"] as uint?; } set { ManagementObject["ReplicasPerSourceMirrorMax"] = value; } }
        public uint? ReplicasPerSourceSnapshotMax { get { return ManagementObject["ReplicasPerSourceSnapshotMax"] as uint?; } set { ManagementObject["ReplicasPerSourceSnapshotMax"] = value; } }
        public string SerialNumber { get { return ManagementObject["SerialNumber"] as string; } set { ManagementObject["SerialNumber"] = value; } }
        public uint? StorageConnectionType { get { return ManagementObject["StorageConnectionType"] as uint?; } set { ManagementObject["StorageConnectionType"] = value; } }
        public uint?[] SupportedDeduplicationFileSystemTypes { get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["SupportedDeduplicationFileSystemTypes"]); } set { ManagementObject["SupportedDeduplicationFileSystemTypes"] = value; } }
        public uint?[] SupportedDeduplicationObjectTypes { get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["SupportedDeduplicationObjectTypes"]); } set { ManagementObject["SupportedDeduplicationObjectTypes"] = value; } }
        public uint?[] SupportedFileServerProtocols { get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["SupportedFileServerProtocols"]); } set { ManagementObject["SupportedFileServerProtocols"] = value; } }
        public uint?[] SupportedFileSystems { get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["SupportedFileSystems"]); } set { ManagementObject["SupportedFileSystems"] = value; } }
        public uint?[] SupportedHostType { get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["SupportedHostType"]); } set { ManagementObject["SupportedHostType"] = value; } }
        /// <summary>
        /// The Supports* flags below are read the same way as AutomaticClusteringEnabled, so null
        /// means the value was absent or not a bool, not that the answer is false. Test with ==
        /// true when null has to count as unknown rather than as no.
        /// </summary>
        public bool? SupportsAutomaticStoragePoolSelection { get { return ManagementObject["SupportsAutomaticStoragePoolSelection"] as bool?; } set { ManagementObject["SupportsAutomaticStoragePoolSelection"] = value; } }
        public bool? SupportsCloneLocal { get { return ManagementObject["SupportsCloneLocal"] as bool?; } set { ManagementObject["SupportsCloneLocal"] = value; } }
        public bool? SupportsCloneRemote { get { return ManagementObject["SupportsCloneRemote"] as bool?; } set { ManagementObject["SupportsCloneRemote"] = value; } }
        public bool? SupportsContinuouslyAvailableFileServer { get { return ManagementObject["SupportsContinuouslyAvailableFileServer"] as bool?; } set { ManagementObject["SupportsContinuouslyAvailableFileServer"] = value; } }
        public bool? SupportsFileServer { get { return ManagementObject["SupportsFileServer"] as bool?; } set { ManagementObject["SupportsFileServer"] = value; } }
        public bool? SupportsFileServerCreation { get { return ManagementObject["SupportsFileServerCreation"] as bool?; } set { ManagementObject["SupportsFileServerCreation"] = value; } }
        public bool? SupportsMaskingVirtualDiskToHosts { get { return ManagementObject["SupportsMaskingVirtualDiskToHosts"] as bool?; } set { ManagementObject["SupportsMaskingVirtualDiskToHosts"] = value; } }
        public bool? SupportsMirrorLocal { get { return ManagementObject["SupportsMirrorLocal"] as bool?; } set { ManagementObject["SupportsMirrorLocal"] = value; } }
        public bool? SupportsMirrorRemote { get { return ManagementObject["SupportsMirrorRemote"] as bool?; } set { ManagementObject["SupportsMirrorRemote"] = value; } }
        public bool? SupportsMultipleResiliencySettingsPerStoragePool { get { return ManagementObject["SupportsMultipleResiliencySettingsPerStoragePool"] as bool?; } set { ManagementObject["SupportsMultipleResiliencySettingsPerStoragePool"] = value; } }
        public bool? SupportsSnapshotLocal { get { return ManagementObject["SupportsSnapshotLocal"] as bool?; } set { ManagementObject["SupportsSnapshotLocal"] = value; } }
        public bool? SupportsSnapshotRemote { get { return ManagementObject["SupportsSnapshotRemote"] as bool?; } set { ManagementObject["SupportsSnapshotRemote"] = value; } }
        public bool? SupportsStoragePoolAddPhysicalDisk { get { return ManagementObject["SupportsStoragePoolAddPhysicalDisk"] as bool?; } set { ManagementObject["SupportsStoragePoolAddPhysicalDisk"] = value; } }
        public bool? SupportsStoragePoolCreation { get { return ManagementObject["SupportsStoragePoolCreation"] as bool?; } set { ManagementObject["SupportsStoragePoolCreation"] = value; } }
        public bool? SupportsStoragePoolDeletion { get { return ManagementObject["SupportsStoragePoolDeletion"] as bool?; } set { ManagementObject["SupportsStoragePoolDeletion"] = value; } }
        public bool? SupportsStoragePoolFriendlyNameModification { get { return ManagementObject["SupportsStoragePoolFriendlyNameModification"] as bool?; } set { ManagementObject["SupportsStoragePoolFriendlyNameModification"] = value; } }
        public bool? SupportsStoragePoolRemovePhysicalDisk { get { return ManagementObject["SupportsStoragePoolRemovePhysicalDisk"] as bool?; } set { ManagementObject["SupportsStoragePoolRemovePhysicalDisk"] = value; } }
        public bool? SupportsStorageTierCreation { get { return ManagementObject["SupportsStorageTierCreation"] as bool?; } set { ManagementObject["SupportsStorageTierCreation"] = value; } }
        public bool? SupportsStorageTierDeletion { get { return ManagementObject["SupportsStorageTierDeletion"] as bool?; } set { ManagementObject["SupportsStorageTierDeletion"] = value; } }
        public bool? SupportsStorageTieredVirtualDiskCreation { get { return ManagementObject["SupportsStorageTieredVirtualDiskCreation"] as bool?; } set { ManagementObject["SupportsStorageTieredVirtualDiskCreation"] = value; } }
        public bool? SupportsStorageTierFriendlyNameModification { get { return ManagementObject["SupportsStorageTierFriendlyNameModification"] as bool?; } set { ManagementObject["SupportsStorageTierFriendlyNameModification"] = value; } }
        public bool? SupportsStorageTierResize { get { return ManagementObject["SupportsStorageTierResize"] as bool?; } set { ManagementObject["SupportsStorageTierResize"] = value; } }
        public bool? SupportsVirtualDiskCapacityExpansion { get { return ManagementObject["SupportsVirtualDiskCapacityExpansion"] as bool?; } set { ManagementObject["SupportsVirtualDiskCapacityExpansion"] = value; } }
        public bool? SupportsVirtualDiskCapacityReduction { get { return ManagementObject["SupportsVirtualDiskCapacityReduction"] as bool?; } set { ManagementObject["SupportsVirtualDiskCapacityReduction"] = value; } }
        public bool? SupportsVirtualDiskCreation { get { return ManagementObject["SupportsVirtualDiskCreation"] as bool?; } set { ManagementObject["SupportsVirtualDiskCreation"] = value; } }
        public bool? SupportsVirtualDiskDeletion { get { return ManagementObject["SupportsVirtualDiskDeletion"] as bool?; } set { ManagementObject["SupportsVirtualDiskDeletion"] = value; } }
        public bool? SupportsVirtualDiskModification { get { return ManagementObject["SupportsVirtualDiskModification"] as bool?; } set { ManagementObject["SupportsVirtualDiskModification"] = value; } }
        public bool? SupportsVirtualDiskRepair { get { return ManagementObject["SupportsVirtualDiskRepair"] as bool?; } set { ManagementObject["SupportsVirtualDiskRepair"] = value; } }
        public bool? SupportsVolumeCreation { get { return ManagementObject["SupportsVolumeCreation"] as bool?; } set { ManagementObject["SupportsVolumeCreation"] = value; } }
        public string Tag { get { return ManagementObject["Tag"] as string; } set { ManagementObject["Tag"] = value; } }
        /// <summary>
        /// Each property maps to the WMI property named by its indexer string. Renaming a C#
        /// property leaves behaviour unchanged only if that string stays the same.
        /// </summary>
        public string UniqueId { get { return ManagementObject["UniqueId"] as string; } set { ManagementObject["UniqueId"] = value; } }

        /// <summary>
        /// Stores the given reference without copying or checking it. This wrapper and any other
        /// holder of obj share one instance, so each sees the other's property writes.
        /// </summary>
        public MSFT_StorageSubSystem(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Connects to the storage namespace on computerName, runs a select over
        /// MSFT_StorageSubSystem with an optional WQL condition, and returns one wrapper per result
        /// in enumeration order. The default "." targets the local machine. With no match the list
        /// is empty rather than null. No exception is caught here, so connection and query errors
        /// reach the caller.
        /// </summary>
        public static IList<MSFT_StorageSubSystem> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Results go into a plain List, so the caller gets an ordinary indexable list instead
            // of the WMI collection, which is disposed before returning.
            var wmiObjectList = new List<MSFT_StorageSubSystem>();
            // The path is built by plain concatenation with no escaping. computerName "host1"
            // gives \\host1\Root\Microsoft\Windows\Storage, and the default "." gives
            // \\.\Root\Microsoft\Windows\Storage.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            // Connecting explicitly makes an unreachable host or a missing namespace throw at this
            // call, before the query object is built.
            scope.Connect();
            var selectQuery = @"select * from MSFT_StorageSubSystem";
            // Null and "" both mean no filter. Any other text is appended verbatim as a WQL
            // condition: filter "HealthStatus = 0" gives select * from MSFT_StorageSubSystem where
            // HealthStatus = 0. The caller must supply valid WQL, including quotes around string
            // values, and must leave out the where keyword.
            if (!string.IsNullOrEmpty(filter))
            {
                selectQuery += " where " + filter;
            }
            var query = new ObjectQuery(selectQuery);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the value
                // counts minutes: the default 20 gives a 20-minute limit and 1 gives one minute.
                // The limit is set on the searcher's options, so it applies to the query, not to
                // the Connect call, which has already run.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Both the searcher and the result collection are disposed when control leaves
                // these blocks, including when enumeration throws partway through.
                using (var results = searcher.Get())
                {
                    // Because the loop variable is declared as ManagementObject, foreach casts
                    // each item of the collection to that type as it is enumerated.
                    foreach (ManagementObject wmiObject in results)
                    {
                        wmiObjectList.Add(new MSFT_StorageSubSystem(wmiObject));
                    }
                }
            }
            return wmiObjectList;
        }

        /// <summary>
        /// Gets the in-parameter object for the WMI method CreateStoragePool, fills every slot from
        /// the arguments, invokes the method on the held object and wraps the out-parameters. A
        /// null argument is written as a null value; the slot is still set. FriendlyName and
        /// FaultDomainAwarenessDefault share their names with properties of this class, so inside
        /// the method those names mean the arguments, not the values on ManagementObject.
        /// </summary>
        public MSFT_StorageSubSystem_CreateStoragePoolReturnValue CreateStoragePool(bool? AutoWriteCacheSize, bool? EnclosureAwareDefault, uint? FaultDomainAwarenessDefault, string FriendlyName, ulong? LogicalSectorSizeDefault, string OtherUsageDescription, MSFT_PhysicalDisk[][] PhysicalDisks, uint? ProvisioningTypeDefault, string ResiliencySettingNameDefault, bool? RunAsJob, uint? Usage, ulong? WriteCacheSizeDefault)
        {
            // The method name passed here must match the WMI method exactly, and the same string
            // is passed again to InvokeMethod below. Each method in this class repeats that name
            // twice, so any edit must change both copies together.
            var inputParameters = ManagementObject.GetMethodParameters("CreateStoragePool");
            inputParameters["AutoWriteCacheSize"] = AutoWriteCacheSize;
            inputParameters["EnclosureAwareDefault"] = EnclosureAwareDefault;
            inputParameters["FaultDomainAwarenessDefault"] = FaultDomainAwarenessDefault;
            inputParameters["FriendlyName"] = FriendlyName;
            inputParameters["LogicalSectorSizeDefault"] = LogicalSectorSizeDefault;
            inputParameters["OtherUsageDescription"] = OtherUsageDescription;
            inputParameters["PhysicalDisks"] = PhysicalDisks;
            inputParameters["ProvisioningTypeDefault"] = ProvisioningTypeDefault;
            inputParameters["ResiliencySettingNameDefault"] = ResiliencySettingNameDefault;
            inputParameters["RunAsJob"] = RunAsJob;
            inputParameters["Usage"] = Usage;
            inputParameters["WriteCacheSizeDefault"] = WriteCacheSizeDefault;
            // The InvokeMethod overload used here runs the call synchronously, and null options
            // means the default invocation options. The result is cast to ManagementBaseObject and
            // wrapped without looking at ReturnValue. A non-zero status therefore reaches the
            // caller inside the result object rather than as an exception, and the caller must
            // check ReturnValue and ExtendedStatus.
            return new MSFT_StorageSubSystem_CreateStoragePoolReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("CreateStoragePool", inputParameters, (InvokeMethodOptions)null));
        }

        /// <summary>
        /// Follows the CreateStoragePool pattern with the virtual disk arguments. Size and
        /// UseMaximumSize are passed on independently and nothing here checks that they agree. The
        /// result's Size field gives the caller the size returned in the out-parameters.
        /// </summary>
        public MSFT_StorageSubSystem_CreateVirtualDiskReturnValue CreateVirtualDisk(uint? FaultDomainAwareness, string FriendlyName, ulong? Interleave, bool? IsEnclosureAware, uint? NumberOfColumns, uint? NumberOfDataCopies, string OtherUsageDescription, uint? ParityLayout, uint? PhysicalDiskRedundancy, uint? ProvisioningType, bool? RequestNoSinglePointOfFailure, bool? RunAsJob, ulong? Size, uint? Usage, bool? UseMaximumSize)
        {
            var inputParameters = ManagementObject.GetMethodParameters("CreateVirtualDisk");
            inputParameters["FaultDomainAwareness"] = FaultDomainAwareness;
            inputParameters["FriendlyName"] = FriendlyName;
            inputParameters["Interleave"] = Interleave;
            inputParameters["IsEnclosureAware"] = IsEnclosureAware;
            inputParameters["NumberOfColumns"] = NumberOfColumns;
            inputParameters["NumberOfDataCopies"] = NumberOfDataCopies;
            inputParameters["OtherUsageDescription"] = OtherUsageDescription;
            inputParameters["ParityLayout"] = ParityLayout;
            inputParameters["PhysicalDiskRedundancy"] = PhysicalDiskRedundancy;
            inputParameters["ProvisioningType"] = ProvisioningType;
            inputParameters["RequestNoSinglePointOfFailure"] = RequestNoSinglePointOfFailure;
            inputParameters["RunAsJob"] = RunAsJob;
            inputParameters["Size"] = Size;
            inputParameters["Usage"] = Usage;
            inputParameters["UseMaximumSize"] = UseMaximumSize;
            return new MSFT_StorageSubSystem_CreateVirtualDiskReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("CreateVirtualDisk", inputParameters, (InvokeMethodOptions)null));
        }

        /// <summary>
        /// DeviceAccesses, DeviceNumbers, InitiatorAddresses, TargetPortAddresses and
        /// VirtualDiskNames are separate arrays. Nothing here checks their lengths against each
        /// other, so any rule that links them is left to the WMI method. A null array is written as
        /// a null value.
        /// </summary>
        public MSFT_StorageSubSystem_CreateMaskingSetReturnValue CreateMaskingSet(uint?[] DeviceAccesses, string[] DeviceNumbers, string FriendlyName, uint? HostType, string[] InitiatorAddresses, bool? RunAsJob, string[] TargetPortAddresses, string[] VirtualDiskNames)
        {
            var inputParameters = ManagementObject.GetMethodParameters("CreateMaskingSet");
            inputParameters["DeviceAccesses"] = DeviceAccesses;
            inputParameters["DeviceNumbers"] = DeviceNumbers;
            inputParameters["FriendlyName"] = FriendlyName;
            inputParameters["HostType"] = HostType;
            inputParameters["InitiatorAddresses"] = InitiatorAddresses;
            inputParameters["RunAsJob"] = RunAsJob;
            inputParameters["TargetPortAddresses"] = TargetPortAddresses;
            inputParameters["VirtualDiskNames"] = VirtualDiskNames;
            return new MSFT_StorageSubSystem_CreateMaskingSetReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("CreateMaskingSet", inputParameters, (InvokeMethodOptions)null));
        }

        /// <summary>
        /// Takes no arguments but still gets the in-parameter object, because every call in this
        /// class passes one to InvokeMethod. The descriptor text is returned in the
        /// SecurityDescriptor field of the result.
        /// </summary>
        public MSFT_StorageSubSystem_GetSecurityDescriptorReturnValue GetSecurityDescriptor()
        {
            var inputParameters = ManagementObject.GetMethodParameters("GetSecurityDescriptor");
            return new MSFT_StorageSubSystem_GetSecurityDescriptorReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("GetSecurityDescriptor", inputParameters, (InvokeMethodOptions)null));
        }

        /// <summary>
        /// Sends the descriptor string unchanged, without checking its format. An unusable string
        /// shows up only as the result's ReturnValue and ExtendedStatus, or as an exception from
        /// InvokeMethod.
        /// </summary>
        public MSFT_StorageSubSystem_SetSecurityDescriptorReturnValue SetSecurityDescriptor(string SecurityDescriptor)
        {
            var inputParameters = ManagementObject.GetMethodParameters("SetSecurityDescriptor");
            inputParameters["SecurityDescriptor"] = SecurityDescriptor;
            return new MSFT_StorageSubSystem_SetSecurityDescriptorReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("SetSecurityDescriptor", inputParameters, (InvokeMethodOptions)null));
        }

        /// <summary>
        /// The Description parameter hides the Description property inside this method. After the
        /// call, the Description property still reads the ManagementObject held here, which nothing
        /// in this class fetches again.
        /// </summary>
        public MSFT_StorageSubSystem_SetDescriptionReturnValue SetDescription(string Description)
        {
            var inputParameters = ManagementObject.GetMethodParameters("SetDescription");
            inputParameters["Description"] = Description;
            return new MSFT_StorageSubSystem_SetDescriptionReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("SetDescription", inputParameters, (InvokeMethodOptions)null));
        }

        /// <summary>
        /// Both arguments are sent as given, including null. Their names hide the
        /// AutomaticClusteringEnabled and FaultDomainAwarenessDefault properties inside the method,
        /// so code added here needs this.AutomaticClusteringEnabled to read the current value.
        /// </summary>
        public MSFT_StorageSubSystem_SetAttributesReturnValue SetAttributes(bool? AutomaticClusteringEnabled, uint? FaultDomainAwarenessDefault)
        {
            var inputParameters = ManagementObject.GetMethodParameters("SetAttributes");
            inputParameters["AutomaticClusteringEnabled"] = AutomaticClusteringEnabled;
            inputParameters["FaultDomainAwarenessDefault"] = FaultDomainAwarenessDefault;
            return new MSFT_StorageSubSystem_SetAttributesReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("SetAttributes", inputParameters, (InvokeMethodOptions)null));
        }

        /// <summary>
        /// Copies all seventeen arguments into in-parameters of the same names, with no check on
        /// which source and target combinations are supplied. The single TargetStoragePool slot and
        /// the TargetStoragePools array slot are both filled whether null or not. The result
        /// exposes the created replica peer and the source group read from the out-parameters.
        /// </summary>
        public MSFT_StorageSubSystem_CreateReplicationRelationshipReturnValue CreateReplicationRelationship(string FriendlyName, uint? RecoveryPointObjective, bool? RunAsJob, MSFT_ReplicationGroup SourceGroup, MSFT_ReplicationSettings SourceGroupSettings, string SourceReplicationGroupDescription, string SourceReplicationGroupFriendlyName, MSFT_StorageObject[][] SourceStorageElements, uint? SyncType, MSFT_ReplicationGroup TargetGroup, MSFT_ReplicationSettings TargetGroupSettings, string TargetReplicationGroupDescription, string TargetReplicationGroupFriendlyName, MSFT_StorageObject[][] TargetStorageElements, MSFT_StoragePool TargetStoragePool, MSFT_StoragePool[][] TargetStoragePools, MSFT_ReplicaPeer TargetStorageSubsystem)
        {
            var inputParameters = ManagementObject.GetMethodParameters("CreateReplicationRelationship");
            inputParameters["FriendlyName"] = FriendlyName;
            inputParameters["RecoveryPointObjective"] = RecoveryPointObjective;
            inputParameters["RunAsJob"] = RunAsJob;
            inputParameters["SourceGroup"] = SourceGroup;
            inputParameters["SourceGroupSettings"] = SourceGroupSettings;
            inputParameters["SourceReplicationGroupDescription"] = SourceReplicationGroupDescription;
            inputParameters["SourceReplicationGroupFriendlyName"] = SourceReplicationGroupFriendlyName;
            inputParameters["SourceStorageElements"] = SourceStorageElements;
            inputParameters["SyncType"] = SyncType;
            inputParameters["TargetGroup"] = TargetGroup;
            inputParameters["TargetGroupSettings"] = TargetGroupSettings;
            inputParameters["TargetReplicationGroupDescription"] = TargetReplicationGroupDescription;
            inputParameters["TargetReplicationGroupFriendlyName"] = TargetReplicationGroupFriendlyName;
            inputParameters["TargetStorageElements"] = TargetStorageElements;
            inputParameters["TargetStoragePool"] = TargetStoragePool;
            inputParameters["TargetStoragePools"] = TargetStoragePools;
            inputParameters["TargetStorageSubsystem"] = TargetStorageSubsystem;
            return new MSFT_StorageSubSystem_CreateReplicationRelationshipReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("CreateReplicationRelationship", inputParameters, (InvokeMethodOptions)null));
        }

        /// <summary>
        /// Takes RunAsJob, the source replication group and the target replica peer. Its result
        /// carries only CreatedStorageJob and the two status fields, with no object describing what
        /// was removed.
        /// </summary>
        public MSFT_StorageSubSystem_DeleteReplicationRelationshipReturnValue DeleteReplicationRelationship(bool? RunAsJob, MSFT_ReplicationGroup SourceReplicationGroup, MSFT_ReplicaPeer TargetGroupReplicaPeer)
        {
            var inputParameters = ManagementObject.GetMethodParameters("DeleteReplicationRelationship");
            inputParameters["RunAsJob"] = RunAsJob;
            inputParameters["SourceReplicationGroup"] = SourceReplicationGroup;
            inputParameters["TargetGroupReplicaPeer"] = TargetGroupReplicaPeer;
            return new MSFT_StorageSubSystem_DeleteReplicationRelationshipReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("DeleteReplicationRelationship", inputParameters, (InvokeMethodOptions)null));
        }

        /// <summary>
        /// Description and FriendlyName here are arguments that hide the outer class properties of
        /// the same names. StorageElements is a jagged array sent in a single slot as passed.
        /// </summary>
        public MSFT_StorageSubSystem_CreateReplicationGroupReturnValue CreateReplicationGroup(string Description, string FriendlyName, MSFT_ReplicationSettings ReplicationSettings, bool? RunAsJob, MSFT_StorageObject[][] StorageElements)
        {
            var inputParameters = ManagementObject.GetMethodParameters("CreateReplicationGroup");
            inputParameters["Description"] = Description;
            inputParameters["FriendlyName"] = FriendlyName;
            inputParameters["ReplicationSettings"] = ReplicationSettings;
            inputParameters["RunAsJob"] = RunAsJob;
            inputParameters["StorageElements"] = StorageElements;
            return new MSFT_StorageSubSystem_CreateReplicationGroupReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("CreateReplicationGroup", inputParameters, (InvokeMethodOptions)null));
        }

        /// <summary>
        /// FileSharingProtocols and HostNames are sent as arrays. A null array is written as a null
        /// value and an empty array is passed on empty; nothing here requires either to have
        /// entries.
        /// </summary>
        public MSFT_StorageSubSystem_CreateFileServerReturnValue CreateFileServer(uint?[] FileSharingProtocols, string FriendlyName, string[] HostNames, bool? RunAsJob)
        {
            var inputParameters = ManagementObject.GetMethodParameters("CreateFileServer");
            inputParameters["FileSharingProtocols"] = FileSharingProtocols;
            inputParameters["FriendlyName"] = FriendlyName;
            inputParameters["HostNames"] = HostNames;
            inputParameters["RunAsJob"] = RunAsJob;
            return new MSFT_StorageSubSystem_CreateFileServerReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("CreateFileServer", inputParameters, (InvokeMethodOptions)null));
        }

        /// <summary>
        /// The parameter named TimeSpan hides System.TimeSpan inside this method, so code added
        /// here that needs the struct must write System.TimeSpan. The value is a uint? sent as is,
        /// with none of the minutes conversion done in GetInstances.
        /// </summary>
        public MSFT_StorageSubSystem_GetDiagnosticInfoReturnValue GetDiagnosticInfo(string ActivityId, bool? CopyExistingInfoOnly, string DestinationPath, bool? ExcludeDiagnosticLog, bool? ExcludeLiveDump, bool? ExcludeOperationalLog, uint? TimeSpan)
        {
            var inputParameters = ManagementObject.GetMethodParameters("GetDiagnosticInfo");
            inputParameters["ActivityId"] = ActivityId;
            inputParameters["CopyExistingInfoOnly"] = CopyExistingInfoOnly;
            inputParameters["DestinationPath"] = DestinationPath;
            inputParameters["ExcludeDiagnosticLog"] = ExcludeDiagnosticLog;
            inputParameters["ExcludeLiveDump"] = ExcludeLiveDump;
            inputParameters["ExcludeOperationalLog"] = ExcludeOperationalLog;
            inputParameters["TimeSpan"] = TimeSpan;
            return new MSFT_StorageSubSystem_GetDiagnosticInfoReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("GetDiagnosticInfo", inputParameters, (InvokeMethodOptions)null));
        }

        /// <summary>
        /// Takes no input. Like the other argument-free calls, it still gets an in-parameter object
        /// so InvokeMethod receives the same kind of argument as every other call.
        /// </summary>
        public MSFT_StorageSubSystem_ClearDiagnosticInfoReturnValue ClearDiagnosticInfo()
        {
            var inputParameters = ManagementObject.GetMethodParameters("ClearDiagnosticInfo");
            return new MSFT_StorageSubSystem_ClearDiagnosticInfoReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("ClearDiagnosticInfo", inputParameters, (InvokeMethodOptions)null));
        }

        /// <summary>
        /// Level and MaxLogSize are sent unchecked, and null leaves the slot null. This class keeps
        /// no record of whether a log was started, so StartDiagnosticLog and StopDiagnosticLog can
        /// be called in any order from here.
        /// </summary>
        public MSFT_StorageSubSystem_StartDiagnosticLogReturnValue StartDiagnosticLog(uint? Level, ulong? MaxLogSize)
        {
            var inputParameters = ManagementObject.GetMethodParameters("StartDiagnosticLog");
            inputParameters["Level"] = Level;
            inputParameters["MaxLogSize"] = MaxLogSize;
            return new MSFT_StorageSubSystem_StartDiagnosticLogReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("StartDiagnosticLog", inputParameters, (InvokeMethodOptions)null));
        }

        /// <summary>
        /// Takes no input, and its result carries only ExtendedStatus and ReturnValue.
        /// </summary>
        public MSFT_StorageSubSystem_StopDiagnosticLogReturnValue StopDiagnosticLog()
        {
            var inputParameters = ManagementObject.GetMethodParameters("StopDiagnosticLog");
            return new MSFT_StorageSubSystem_StopDiagnosticLogReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("StopDiagnosticLog", inputParameters, (InvokeMethodOptions)null));
        }

        /// <summary>
        /// Takes no input. Unlike the other argument-free calls, its result also exposes
        /// DiagnoseResults read from the out-parameters.
        /// </summary>
        public MSFT_StorageSubSystem_DiagnoseReturnValue Diagnose()
        {
            var inputParameters = ManagementObject.GetMethodParameters("Diagnose");
            return new MSFT_StorageSubSystem_DiagnoseReturnValue((ManagementBaseObject)ManagementObject.InvokeMethod("Diagnose", inputParameters, (InvokeMethodOptions)null));
        }

        /// <summary>
        /// Holds the out-parameters returned by CreateStoragePool. The method above does not
        /// inspect them, so ReturnValue should be checked before relying on CreatedStoragePool or
        /// CreatedStorageJob. Each field is read by name from the same object on every access.
        /// </summary>
        public class MSFT_StorageSubSystem_CreateStoragePoolReturnValue
        {
            /// <summary>
            /// Set by the constructor. Every property below goes through it, so a null here makes
            /// each of them throw NullReferenceException.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// Read with `as string`, so it is null when the out-parameter is absent or holds
            /// another type.
            /// </summary>
            public string CreatedStorageJob { get { return ManagementBaseObject["CreatedStorageJob"] as string; } set { ManagementBaseObject["CreatedStorageJob"] = value; } }
            /// <summary>
            /// Read with `as MSFT_StoragePool`, so the result is non-null only when the stored
            /// value is itself an instance of that class; any other object gives null.
            /// </summary>
            public MSFT_StoragePool CreatedStoragePool { get { return ManagementBaseObject["CreatedStoragePool"] as MSFT_StoragePool; } set { ManagementBaseObject["CreatedStoragePool"] = value; } }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = value; } }
            /// <summary>
            /// Uses the same exact-type unboxing as the uint? properties of the outer class: only a
            /// boxed uint gives a value, and anything else gives null.
            /// </summary>
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }

            public MSFT_StorageSubSystem_CreateStoragePoolReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Holds the out-parameters of CreateVirtualDisk. Besides the created disk and job, it
        /// returns the Size reported back.
        /// </summary>
        public class MSFT_StorageSubSystem_CreateVirtualDiskReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public string CreatedStorageJob { get { return ManagementBaseObject["CreatedStorageJob"] as string; } set { ManagementBaseObject["CreatedStorageJob"] = value; } }
            public MSFT_VirtualDisk CreatedVirtualDisk { get { return ManagementBaseObject["CreatedVirtualDisk"] as MSFT_VirtualDisk; } set { ManagementBaseObject["CreatedVirtualDisk"] = value; } }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }
            /// <summary>
            /// Read with `as ulong?`, so only a boxed ulong gives a value; the same size boxed as
            /// long or uint reads as null.
            /// </summary>
            public ulong? Size { get { return ManagementBaseObject["Size"] as ulong?; } set { ManagementBaseObject["Size"] = value; } }

            public MSFT_StorageSubSystem_CreateVirtualDiskReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Holds the out-parameters of CreateMaskingSet. CreatedMaskingSet is non-null only when
        /// the stored value is an MSFT_MaskingSet instance.
        /// </summary>
        public class MSFT_StorageSubSystem_CreateMaskingSetReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_MaskingSet CreatedMaskingSet { get { return ManagementBaseObject["CreatedMaskingSet"] as MSFT_MaskingSet; } set { ManagementBaseObject["CreatedMaskingSet"] = value; } }
            public string CreatedStorageJob { get { return ManagementBaseObject["CreatedStorageJob"] as string; } set { ManagementBaseObject["CreatedStorageJob"] = value; } }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }

            public MSFT_StorageSubSystem_CreateMaskingSetReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Holds the out-parameters of GetSecurityDescriptor. Only this result type has a
        /// SecurityDescriptor field.
        /// </summary>
        public class MSFT_StorageSubSystem_GetSecurityDescriptorReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }
            /// <summary>
            /// Null when the call returned no descriptor or the value is not a string. An empty
            /// string is passed through as is.
            /// </summary>
            public string SecurityDescriptor { get { return ManagementBaseObject["SecurityDescriptor"] as string; } set { ManagementBaseObject["SecurityDescriptor"] = value; } }

            public MSFT_StorageSubSystem_GetSecurityDescriptorReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// SetSecurityDescriptor, SetDescription and SetAttributes each get their own result class
        /// holding only ExtendedStatus and ReturnValue. The types have the same shape but no common
        /// base, so code handling all three cannot treat them as one type.
        /// </summary>
        public class MSFT_StorageSubSystem_SetSecurityDescriptorReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }

            public MSFT_StorageSubSystem_SetSecurityDescriptorReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Holds the status out-parameters of SetDescription: ExtendedStatus and ReturnValue.
        /// </summary>
        public class MSFT_StorageSubSystem_SetDescriptionReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }

            public MSFT_StorageSubSystem_SetDescriptionReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Holds the status out-parameters of SetAttributes: ExtendedStatus and ReturnValue.
        /// </summary>
        public class MSFT_StorageSubSystem_SetAttributesReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }

            public MSFT_StorageSubSystem_SetAttributesReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Holds the out-parameters of CreateReplicationRelationship. It is the only result type
        /// that exposes both a created replica peer and a source group.
        /// </summary>
        public class MSFT_StorageSubSystem_CreateReplicationRelationshipReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_ReplicaPeer CreatedReplicaPeer { get { return ManagementBaseObject["CreatedReplicaPeer"] as MSFT_ReplicaPeer; } set { ManagementBaseObject["CreatedReplicaPeer"] = value; } }
            public string CreatedStorageJob { get { return ManagementBaseObject["CreatedStorageJob"] as string; } set { ManagementBaseObject["CreatedStorageJob"] = value; } }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }
            /// <summary>
            /// Read with `as MSFT_ReplicationGroup`, so it is non-null only when the out-parameter
            /// holds an instance of that class.
            /// </summary>
            public MSFT_ReplicationGroup SourceGroup { get { return ManagementBaseObject["SourceGroup"] as MSFT_ReplicationGroup; } set { ManagementBaseObject["SourceGroup"] = value; } }

            public MSFT_StorageSubSystem_CreateReplicationRelationshipReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Holds the out-parameters of DeleteReplicationRelationship: a job reference and the two
        /// status fields.
        /// </summary>
        public class MSFT_StorageSubSystem_DeleteReplicationRelationshipReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public string CreatedStorageJob { get { return ManagementBaseObject["CreatedStorageJob"] as string; } set { ManagementBaseObject["CreatedStorageJob"] = value; } }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }

            public MSFT_StorageSubSystem_DeleteReplicationRelationshipReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Holds the out-parameters of CreateReplicationGroup, including the created group when it
        /// is stored as an MSFT_ReplicationGroup.
        /// </summary>
        public class MSFT_StorageSubSystem_CreateReplicationGroupReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_ReplicationGroup CreatedReplicationGroup { get { return ManagementBaseObject["CreatedReplicationGroup"] as MSFT_ReplicationGroup; } set { ManagementBaseObject["CreatedReplicationGroup"] = value; } }
            public string CreatedStorageJob { get { return ManagementBaseObject["CreatedStorageJob"] as string; } set { ManagementBaseObject["CreatedStorageJob"] = value; } }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }

            public MSFT_StorageSubSystem_CreateReplicationGroupReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Holds the out-parameters of CreateFileServer, including the created file server when it
        /// is stored as an MSFT_FileServer.
        /// </summary>
        public class MSFT_StorageSubSystem_CreateFileServerReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_FileServer CreatedFileServer { get { return ManagementBaseObject["CreatedFileServer"] as MSFT_FileServer; } set { ManagementBaseObject["CreatedFileServer"] = value; } }
            public string CreatedStorageJob { get { return ManagementBaseObject["CreatedStorageJob"] as string; } set { ManagementBaseObject["CreatedStorageJob"] = value; } }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }

            public MSFT_StorageSubSystem_CreateFileServerReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Holds the status out-parameters of GetDiagnosticInfo. No diagnostic content is exposed
        /// here, only ExtendedStatus and ReturnValue.
        /// </summary>
        public class MSFT_StorageSubSystem_GetDiagnosticInfoReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }

            public MSFT_StorageSubSystem_GetDiagnosticInfoReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Holds the status out-parameters of ClearDiagnosticInfo, with the same two fields as the
        /// other status-only results.
        /// </summary>
        public class MSFT_StorageSubSystem_ClearDiagnosticInfoReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }

            public MSFT_StorageSubSystem_ClearDiagnosticInfoReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Holds the status out-parameters of StartDiagnosticLog.
        /// </summary>
        public class MSFT_StorageSubSystem_StartDiagnosticLogReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }

            public MSFT_StorageSubSystem_StartDiagnosticLogReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Holds the status out-parameters of StopDiagnosticLog.
        /// </summary>
        public class MSFT_StorageSubSystem_StopDiagnosticLogReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }

            public MSFT_StorageSubSystem_StopDiagnosticLogReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Holds the out-parameters of Diagnose. Alongside the two status fields it exposes
        /// DiagnoseResults.
        /// </summary>
        public class MSFT_StorageSubSystem_DiagnoseReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            /// <summary>
            /// Read with `as MSFT_StorageDiagnoseResult[][]`, so it is non-null only when the
            /// stored value is a jagged array of exactly that type; any other array shape or
            /// element type gives null.
            /// </summary>
            public MSFT_StorageDiagnoseResult[][] DiagnoseResults { get { return ManagementBaseObject["DiagnoseResults"] as MSFT_StorageDiagnoseResult[][]; } set { ManagementBaseObject["DiagnoseResults"] = value; } }
            public MSFT_StorageExtendedStatus ExtendedStatus { get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; } set { ManagementBaseObject["ExtendedStatus"] = value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }

            public MSFT_StorageSubSystem_DiagnoseReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
    }
}
