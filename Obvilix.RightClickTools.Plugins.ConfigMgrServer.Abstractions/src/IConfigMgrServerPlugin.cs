/*
 * Declares the contract for a server plugin as a set of actions over a site reached through an SMS
 * provider. Each method carries an Action attribute that sets its license tier and its external
 * name, and each input carries an InputParameter key. Those strings, not the C# identifiers, name
 * the action and its inputs, so parameter casing can vary freely. Most actions take the
 * SmsProvider and SiteCode pair first and return typed records, some synchronously and some as a
 * Task. Several bulk actions also take an IGenericCallback typed to the same record as their
 * returned sequence. Where Name uses nameof, renaming the method changes the external name; where
 * Name is a string literal, it does not.
 */
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Settings;
using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Plugins.AppCatalog.Abstractions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// The plugin name comes from nameof(ConfigMgrServer), which yields the plain text
    /// "ConfigMgrServer". The setting attribute is written with its full namespace even though that
    /// namespace is imported. Its boolean default is given as the text "True" rather than as a bool
    /// literal.
    /// </summary>
    [PluginAttribute(nameof(ConfigMgrServer))]
    [Obvilix.Core.Plugins.Base.Settings.SettingAttribute(Name = "BitLockerSearchConfigMgr", DefaultValue = "True",
        Type = SettingType.BOOLEAN)]
    public interface IConfigMgrServerPlugin : IObvilixServerPluginInterface
    {
        /// <summary>
        /// AddItemToScope and RemoveItemFromScope take the same five inputs, with ObjectTypeID as
        /// an enum rather than a string, and both are Advanced tier. This one is named with nameof,
        /// while the removal is exposed under the literal "RemoveItemfromSecurityScope".
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(AddItemToScope))]
        void AddItemToScope([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode, [InputParameter("CategoryID")] string categoryId, [InputParameter("ObjectKey")] string objectKey, [InputParameter("ObjectTypeID")] ObjectTypeID objectTypeId);
        /// <summary>
        /// Adds one resource ID and returns void, so it reports no per-item outcome. The bulk
        /// AddComputerResourceIdsToCollection returns AddResourceToCollectionResults instead.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(AddComputerResourceIdToCollection))]
        void AddComputerResourceIdToCollection([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode, [InputParameter("ResourceID")] string ResourceId, [InputParameter("CollectionID")] string collectionId);
        /// <summary>
        /// Returns a Task of a string-to-string dictionary. Nothing in the signature ties its keys
        /// to the ResourceIDs passed in, so callers should not assume every input ID appears as a
        /// key.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetSerialNumbersForResourceIds))]
        Task<Dictionary<string, string>> GetSerialNumbersForResourceIds([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode, [InputParameter("ResourceIDs")] IEnumerable<string> resourceIds);

        /// <summary>
        /// Takes the same inputs as GetSerialNumbersForResourceIds but is Advanced tier, and each
        /// value is a named tuple. The names SerialNumber and HardwareHash exist only at compile
        /// time, so reflection sees the tuple fields as Item1 and Item2.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetSerialNumbersAndHardwareHashes))]
        Task<Dictionary<string, (string SerialNumber, string HardwareHash)>> GetSerialNumbersAndHardwareHashes([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode, [InputParameter("ResourceIDs")] IEnumerable<string> resourceIds);

        /// <summary>
        /// ADPath is the only optional input and defaults to an empty string, so a caller can pass
        /// just the domain. This is Advanced tier while the unfiltered device listings below are
        /// Basic.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetAllDevicesInOu))]
        Task<IEnumerable<SMS_R_System>> GetAllDevicesInOu([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode, [InputParameter("Domain")] string domain, [InputParameter("ADPath")] string adPath = "");

        /// <summary>
        /// Uses only the provider and site code pair and returns SMS_R_System records as a Task.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetAllDevices))]
        Task<IEnumerable<SMS_R_System>> GetAllDevices([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode);

        /// <summary>
        /// Has the same inputs and record type as GetAllDevices, so the two are told apart only by
        /// their action names.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetUnknownDevices))]
        Task<IEnumerable<SMS_R_System>> GetUnknownDevices([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode);

        /// <summary>
        /// The literal action name "GetDevicesByMACAddress" differs in casing from the method name
        /// and stays fixed if the method is renamed. The input is a List under the key
        /// "MACAddresses" rather than any IEnumerable.
        /// </summary>
        [Action(LicenseType.Basic, Name = "GetDevicesByMACAddress")]
        Task<IEnumerable<SMS_R_System>> GetDevicesByMacAddress([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode, [InputParameter("MACAddresses")] List<string> macAddresses);

        /// <summary>
        /// The key "SmBiosGuids" is plural while the C# parameter is smBiosGuid. Only the attribute
        /// string names the input, so the parameter can be renamed without effect.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetDevicesBySmBiosGuid))]
        Task<IEnumerable<SMS_R_System>> GetDevicesBySmBiosGuid([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode, [InputParameter("SmBiosGuids")] List<string> smBiosGuid);

        /// <summary>
        /// The input key is "DateTime", the same text as the System type name. The value is a
        /// DateTime struct, so this input has no null case.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetDevicesByCreationDate))]
        Task<IEnumerable<SMS_R_System>> GetDevicesByCreationDate([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode, [InputParameter("DateTime")] DateTime dateTime);

        /// <summary>
        /// This method and AddComputersToCollection have identical parameter lists and return types
        /// and differ only in their action names. The callback is the one parameter without an
        /// InputParameter attribute, and it is typed to the same AddResourceToCollectionResults as
        /// the returned sequence.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(AddComputerNamesToCollection))]
        Task<IEnumerable<AddResourceToCollectionResults>> AddComputerNamesToCollection(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode,
            [InputParameter("Computers")] IEnumerable<string> Computers,
            [InputParameter("CollectionID")] string CollectionID,
            IGenericCallback<AddResourceToCollectionResults> callback);

        /// <summary>
        /// The external name is exactly "AddDevicestoCollection", lowercase "to" included, and it
        /// does not follow a rename of the method.
        /// </summary>
        [Action(LicenseType.Basic, Name = "AddDevicestoCollection")]
        Task<IEnumerable<AddResourceToCollectionResults>> AddComputersToCollection(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode,
            [InputParameter("Computers")] IEnumerable<string> Computers,
            [InputParameter("CollectionID")] string CollectionID,
            IGenericCallback<AddResourceToCollectionResults> callback);

        /// <summary>
        /// Takes ResourceIDs where the two name-based adds take Computers. All of the bulk add and
        /// remove actions share AddResourceToCollectionResults as both result element and callback
        /// type.
        /// </summary>
        [Action(LicenseType.Basic, Name = "AddDevicestoCollectionbyResourceId")]
        Task<IEnumerable<AddResourceToCollectionResults>> AddComputerResourceIdsToCollection(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode,
            [InputParameter("ResourceIDs")] IEnumerable<string> ResourceIds,
            [InputParameter("CollectionID")] string CollectionID,
            IGenericCallback<AddResourceToCollectionResults> callback);

        /// <summary>
        /// Removals reuse AddResourceToCollectionResults, so one result type serves both directions
        /// of membership change.
        /// </summary>
        [Action(LicenseType.Basic, Name = "RemoveDevicesfromCollection")]
        Task<IEnumerable<AddResourceToCollectionResults>> RemoveComputersFromCollection(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode,
            [InputParameter("Computers")] IEnumerable<string> Computers,
            [InputParameter("CollectionID")] string CollectionID,
            IGenericCallback<AddResourceToCollectionResults> callback);

        /// <summary>
        /// This is the resource-ID counterpart of RemoveComputersFromCollection, with the same
        /// result and callback types.
        /// </summary>
        [Action(LicenseType.Basic, Name = "RemoveDevicesfromCollectionbyResourceId")]
        Task<IEnumerable<AddResourceToCollectionResults>> RemoveComputerResourceIdsFromCollection(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode,
            [InputParameter("ResourceIDs")] IEnumerable<string> ResourceIds,
            [InputParameter("CollectionID")] string CollectionID,
            IGenericCallback<AddResourceToCollectionResults> callback);

        /// <summary>
        /// Despite the method name, the input is a single ResourceID and the external name is
        /// "AddUserResourceIdtoCollection". Like the single-device add, it returns void.
        /// </summary>
        [Action(LicenseType.Basic, Name = "AddUserResourceIdtoCollection")]
        void AddUserToCollection([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ResourceID")] string ResourceId,
            [InputParameter("CollectionID")] string CollectionID);

        /// <summary>
        /// Users are plain strings under the key "Users". The signature does not say whether they
        /// are names or IDs, unlike the ResourceIDs forms.
        /// </summary>
        [Action(LicenseType.Basic, Name = "AddUserstoCollection")]
        Task<IEnumerable<AddResourceToCollectionResults>> AddUsersToCollection(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode,
            [InputParameter("Users")] IEnumerable<string> Users,
            [InputParameter("CollectionID")] string CollectionID,
            IGenericCallback<AddResourceToCollectionResults> callback);

        /// <summary>
        /// Removal by user string has a resource-ID counterpart below. The only resource-ID add for
        /// users is the single-item AddUserToCollection above.
        /// </summary>
        [Action(LicenseType.Basic, Name = "RemoveUsersfromCollection")]
        Task<IEnumerable<AddResourceToCollectionResults>> RemoveUsersFromCollection(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode,
            [InputParameter("Users")] IEnumerable<string> Users,
            [InputParameter("CollectionID")] string CollectionID,
            IGenericCallback<AddResourceToCollectionResults> callback);

        /// <summary>
        /// Mirrors RemoveComputerResourceIdsFromCollection for users, with the same result and
        /// callback types.
        /// </summary>
        [Action(LicenseType.Basic, Name = "RemoveUsersfromCollectionbyResourceId")]
        Task<IEnumerable<AddResourceToCollectionResults>> RemoveUserResourceIdsFromCollection(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode,
            [InputParameter("ResourceIDs")] IEnumerable<string> ResourceIds,
            [InputParameter("CollectionID")] string CollectionID,
            IGenericCallback<AddResourceToCollectionResults> callback);

        /// <summary>
        /// OperationID is a string rather than an enum, and the method returns void, so there is
        /// neither a result nor a callback for the computers it acts on.
        /// </summary>
        [Action(LicenseType.Basic, Name = "RunClientOperation")]
        void RunClientOperationOnComputers([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("Computers")] IEnumerable<string> Computers,
            [InputParameter("OperationID")] string OperationID);

        /// <summary>
        /// This and the other single-ResourceID lookups below use literal external names with a
        /// lowercase "for", so renaming these methods leaves the exposed names unchanged.
        /// </summary>
        [Action(LicenseType.Basic, Name = "GetCollectionsforDevice")]
        IEnumerable<Collection> GetCollectionsForComputer([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ResourceID")] string ResourceId);

        [Action(LicenseType.Basic, Name = "GetCollectionVariablesforDevice")]
        IEnumerable<CollectionVariable> GetCollectionVariablesForComputer(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ResourceID")] string ResourceId);

        /// <summary>
        /// The method shares its name with its element type ContentDetails. nameof yields
        /// "ContentDetails" either way, and the type argument in the return position binds to the
        /// type.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(ContentDetails))]
        IEnumerable<ContentDetails> ContentDetails([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ContentID")] string ContentID);

        /// <summary>
        /// The single delete returns void, while DeleteComputers returns the SMS_R_System records
        /// as a Task and takes a callback of the same type.
        /// </summary>
        [Action(LicenseType.Basic, Name = "DeleteDevice")]
        void DeleteComputer([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ResourceID")] string ResourceId);

        /// <summary>
        /// The external name "DeleteDevices" is literal, and the callback has no InputParameter
        /// key, unlike the ResourceIDs sequence.
        /// </summary>
        [Action(LicenseType.Basic, Name = "DeleteDevices")]
        Task<IEnumerable<SMS_R_System>> DeleteComputers([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ResourceIDs")] IEnumerable<string> ResourceIds, IGenericCallback<SMS_R_System> callback);

        /// <summary>
        /// Takes a UserName, not a ResourceID, unlike DeleteComputer.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(DeleteUser))]
        void DeleteUser([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode,
            [InputParameter("UserName")] string UserName);

        /// <summary>
        /// The three unfiltered collection listings take only the provider pair and return
        /// Collection records synchronously.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetAllDeviceCollections))]
        IEnumerable<Collection> GetAllDeviceCollections([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);
        /// <summary>
        /// This Advanced-tier variant is limited to a List of CollectionIDs, and its C# parameter
        /// keeps the capitalised spelling of the key.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetAllDeviceCollectionsByCollections))]
        IEnumerable<Collection> GetAllDeviceCollectionsByCollections([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode, [InputParameter("CollectionIDs")] List<string> CollectionIDs);

        [Action(LicenseType.Basic, Name = nameof(GetAllCollections))]
        IEnumerable<Collection> GetAllCollections([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetAllUserCollections))]
        IEnumerable<Collection> GetAllUserCollections([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// The key "ResourceID" is the same one used for devices, so the key alone does not say
        /// whether a device or a user ID is meant.
        /// </summary>
        [Action(LicenseType.Basic, Name = "GetCollectionsforUser")]
        IEnumerable<Collection> GetCollectionsForUser([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ResourceID")] string ResourceId);

        /// <summary>
        /// PackageID is optional with an empty-string default, while PackageName and PackageType
        /// are required strings. Here PackageType is a string, whereas UpdatePackageContent takes a
        /// ContentType enum under the same key.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetContentStatus))]
        IEnumerable<SMS_ObjectContentInfo> GetContentStatus([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("PackageName")] string PackageName, [InputParameter("PackageType")] string PackageType, [InputParameter("PackageID")] string PackageID = "");

        /// <summary>
        /// Advanced tier, returning SoftwareUpdateContentDetails synchronously from the provider
        /// pair alone.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetDistributedSoftwareUpdates))]
        IEnumerable<SoftwareUpdateContentDetails> GetDistributedSoftwareUpdates([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode);

        /// <summary>
        /// Both folder listings default ContainerNodeID to an empty string, whereas the two
        /// in-folder collection listings require it. The signature leaves the meaning of the empty
        /// default to the implementation.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetDeviceCollectionFolders))]
        IEnumerable<Folder> GetDeviceCollectionFolders([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ContainerNodeID")] string ContainerNodeID = "");

        [Action(LicenseType.Basic, Name = "GetDeviceCollectionInformationforDevice")]
        IEnumerable<DeviceCollection> GetDeviceCollectionFullInformation(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ResourceID")] string ResourceId);

        /// <summary>
        /// Takes one CollectionID. The by-collections form below takes a List, is Advanced tier and
        /// adds an SMS_R_System callback.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetDeviceCollectionMembers))]
        Task<IEnumerable<SMS_R_System>> GetDeviceCollectionMembers([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("CollectionID")] string CollectionID);
        /// <summary>
        /// HideFromBuilderAction is set to true here and on the other by-collections,
        /// by-resource-ID and folder-tree actions and GetBitLockerRecoveryKeys. A few later actions
        /// set it explicitly to false.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetDeviceCollectionMembersByCollections), HideFromBuilderAction = true)]
        Task<IEnumerable<SMS_R_System>> GetDeviceCollectionMembersByCollections([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode, [InputParameter("CollectionIDs")] List<string> CollectionIDs, IGenericCallback<SMS_R_System> callback);

        /// <summary>
        /// ContainerNodeID is required here with no default, unlike GetDeviceCollectionFolders.
        /// </summary>
        [Action(LicenseType.Basic, Name = "GetDeviceCollectionsinFolder")]
        IEnumerable<Collection> GetDeviceCollectionsInFolder([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ContainerNodeID")] string ContainerNodeID);
        [Action(LicenseType.Basic, Name = "GetDistributionPointStatusforPackage")]
        IEnumerable<DistributionPointStatus> GetDistributionPointStatusForPackage(
            [InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode,
            [InputParameter("PackageID")] string PackageID);

        /// <summary>
        /// The C# name GetDistributionPointGroupStatus is not this action's external name. That
        /// text is the action name of GetDistributionPointGroupsStatus, which takes no PackageID
        /// and returns SMS_DPGroupInfo, so match actions by attribute name, not method name.
        /// </summary>
        [Action(LicenseType.Basic, Name = "GetDistributionPointGroupStatusforPackage")]
        IEnumerable<DistributionPointGroup> GetDistributionPointGroupStatus(
            [InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode,
            [InputParameter("PackageID")] string PackageID);

        [Action(LicenseType.Basic, Name = nameof(GetUserCollectionFolders))]
        IEnumerable<Folder> GetUserCollectionFolders([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ContainerNodeID")] string ContainerNodeID = "");

        /// <summary>
        /// As with devices, the in-folder listing requires ContainerNodeID while the folder listing
        /// above defaults it.
        /// </summary>
        [Action(LicenseType.Basic, Name = "GetUserCollectionsinFolder")]
        IEnumerable<Collection> GetUserCollectionsInFolder([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ContainerNodeID")] string ContainerNodeID);

        /// <summary>
        /// Looks up by ResourceID and is Basic. GetUserDevicesByUsername takes Domain and UserName
        /// instead and is Advanced, and both return SystemConsoleUser records as a Task.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetUserDevices))]
        Task<IEnumerable<SystemConsoleUser>> GetUserDevices([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ResourceID")] string ResourceId);

        [Action(LicenseType.Advanced, Name = nameof(GetUserDevicesByUsername))]
        Task<IEnumerable<SystemConsoleUser>> GetUserDevicesByUsername([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("Domain")] string domain, [InputParameter("UserName")] string username);

        /// <summary>
        /// Most of the listings that follow take only the provider pair and return records
        /// synchronously. They differ in record type and, for a few, in tier, audit level or an
        /// optional filter.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetAccounts))]
        IEnumerable<SMS_SCI_Reserved> GetAccounts([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// GetActiveAlerts and GetAllAlerts return the same SMS_Alert type from the same inputs, so
        /// only the action chosen separates them.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetActiveAlerts))]
        IEnumerable<SMS_Alert> GetActiveAlerts([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetActiveDirectoryForests))]
        IEnumerable<SMS_ADForest> GetActiveDirectoryForests([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetAlertSubscriptions))]
        IEnumerable<SMS_Subscription> GetAlertSubscriptions([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetAllAlerts))]
        IEnumerable<SMS_Alert> GetAllAlerts([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// AuditLevel.NoAudit is set on the software update actions from here through
        /// GetCompliantStatuses and on no other action in this interface.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetAllSoftwareUpdates), AuditLevel = AuditLevel.NoAudit)]
        IEnumerable<SMS_SoftwareUpdate> GetAllSoftwareUpdates([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// Filters by a List of collection IDs and returns SoftwareUpdateWithDeviceData both as the
        /// Task result and through the callback type.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetSoftwareUpdatesByCollections), AuditLevel = AuditLevel.NoAudit, HideFromBuilderAction = true)]
        Task<IEnumerable<SoftwareUpdateWithDeviceData>> GetSoftwareUpdatesByCollections([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode, [InputParameter("CollectionIDs")] List<string> collectionIds, IGenericCallback<SoftwareUpdateWithDeviceData> callback);

        /// <summary>
        /// ResourceIDs is a List of uint here, while every other resource-ID input in this
        /// interface is a string or a sequence of strings. Callers holding text IDs must parse them
        /// first, and each must fit the uint range.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetSoftwareUpdatesByResourceIds), AuditLevel = AuditLevel.NoAudit, HideFromBuilderAction = true)]
        Task<IEnumerable<SoftwareUpdateWithDeviceData>> GetSoftwareUpdatesByResourceIds([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode, [InputParameter("ResourceIDs")] List<uint> resourceIds, IGenericCallback<SoftwareUpdateWithDeviceData> callback);

        /// <summary>
        /// The required and installed listings return CiResourceRelationship records as a Task with
        /// no callback. The compliant and non-compliant listings return the same type and also take
        /// a callback.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetRequiredSoftwareUpdates), AuditLevel = AuditLevel.NoAudit)]
        Task<IEnumerable<CiResourceRelationship>> GetRequiredSoftwareUpdates(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Advanced, Name = nameof(GetInstalledSoftwareUpdates), AuditLevel = AuditLevel.NoAudit)]
        Task<IEnumerable<CiResourceRelationship>> GetInstalledSoftwareUpdates(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// The external names "GetNonCompliantUpdateStatuses" and "GetCompliantUpdateStatuses"
        /// include "Update", which the method names omit.
        /// </summary>
        [Action(LicenseType.Advanced, Name = "GetNonCompliantUpdateStatuses", AuditLevel = AuditLevel.NoAudit)]
        Task<IEnumerable<CiResourceRelationship>> GetNonCompliantStatuses(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, IGenericCallback<CiResourceRelationship> callback);

                [Action(LicenseType.Advanced, Name = "GetCompliantUpdateStatuses", AuditLevel = AuditLevel.NoAudit)]
        Task<IEnumerable<CiResourceRelationship>> GetCompliantStatuses(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, IGenericCallback<CiResourceRelationship> callback);

        [Action(LicenseType.Basic, Name = nameof(GetAdministrativeUsers))]
        IEnumerable<SMS_Admin> GetAdministrativeUsers([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetApplications))]
        IEnumerable<SMS_Application> GetApplications([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// Revisions come back as a sequence of SMS_Application, while GetApplicationByModelId
        /// takes the same ApplicationModelId key but returns a single record.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetApplicationRevisions))]
        IEnumerable<SMS_Application> GetApplicationRevisions([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode,
            [InputParameter("ApplicationModelId")] string modelId);

        [Action(LicenseType.Basic, Name = nameof(GetApplicationByModelId))]
        SMS_Application GetApplicationByModelId([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode,
            [InputParameter("ApplicationModelId")] string modelId);

        [Action(LicenseType.Basic, Name = nameof(GetApprovalRequests))]
        IEnumerable<SMS_UserApplicationRequest> GetApprovalRequests([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// The three Asset Intelligence listings each return a different SMS_AI record type from
        /// the same provider pair.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetAssetIntelligenceCatalog))]
        IEnumerable<SMS_AICategory> GetAssetIntelligenceCatalog([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetAssetIntelligenceHardwareRequirements))]
        IEnumerable<SMS_AIHardwareRequirements> GetAssetIntelligenceHardwareRequirements(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetAssetIntelligenceInventoriedSoftware))]
        IEnumerable<SMS_AISoftwareList> GetAssetIntelligenceInventoriedSoftware(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetAutomaticDeploymentRules))]
        IEnumerable<SMS_AutoDeployment> GetAutomaticDeploymentRules(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetBootImages))]
        IEnumerable<SMS_BootImagePackage> GetBootImages([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// Boundaries and boundary groups come back as separate record types, and nothing in these
        /// signatures links a boundary to its group.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetBoundaries))]
        IEnumerable<SMS_Boundary> GetBoundaries([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetBoundaryGroups))]
        IEnumerable<SMS_BoundaryGroup> GetBoundaryGroups([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetCertificates))]
        IEnumerable<SMS_Certificate> GetCertificates([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetClientOperations))]
        IEnumerable<SMS_ClientOperationStatus> GetClientOperations([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetClientSettings))]
        IEnumerable<SMS_ClientSettings> GetClientSettings([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetComponentStatus))]
        IEnumerable<SMS_ComponentSummarizer> GetComponentStatus([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// Baselines return SMS_ConfigurationBaselineInfo while configuration items return
        /// SMS_ConfigurationItem, so the two lists do not share a type.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetConfigurationBaselines))]
        IEnumerable<SMS_ConfigurationBaselineInfo> GetConfigurationBaselines(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetConfigurationItems))]
        IEnumerable<SMS_ConfigurationItem> GetConfigurationItems([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetConflictingRecords))]
        IEnumerable<SMS_PendingRegistrationRecord> GetConflictingRecords(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// Takes no package filter and returns SMS_ObjectContentExtraInfo, a different type from
        /// the SMS_ObjectContentInfo that GetContentStatus returns.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetAllContentStatus))]
        IEnumerable<SMS_ObjectContentExtraInfo> GetAllContentStatus([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// Returns SMS_SoftwareUpdatesPackage records, not the SMS_Package type that GetPackages
        /// returns.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetDeploymentPackages))]
        IEnumerable<SMS_SoftwareUpdatesPackage> GetDeploymentPackages([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetDeployments))]
        IEnumerable<SMS_DeploymentSummary> GetDeployments([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetDiscoveryMethods))]
        IEnumerable<DiscoveryMethod> GetDiscoveryMethods([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetDistributionPointConfigurationStatus))]
        IEnumerable<SMS_DPStatusInfo> GetDistributionPointConfigurationStatus(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// Exposed as "GetDistributionPointGroupStatus", and returns the same SMS_DPGroupInfo
        /// records from the same inputs as GetDistributionPointGroups, so the two differ only in
        /// name.
        /// </summary>
        [Action(LicenseType.Basic, Name = "GetDistributionPointGroupStatus")]
        IEnumerable<SMS_DPGroupInfo> GetDistributionPointGroupsStatus([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);
        [Action(LicenseType.Basic, Name = nameof(GetDistributionPointGroups))]
        IEnumerable<SMS_DPGroupInfo> GetDistributionPointGroups([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// Returns a Task, unlike the synchronous listings around it.
        /// GetDistributionPointsInDistributionPointGroup returns the same record type
        /// synchronously.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetDistributionPoints))]
        Task<IEnumerable<SMS_DistributionPointInfo>> GetDistributionPoints([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetDriverPackages))]
        IEnumerable<SMS_DriverPackage> GetDriverPackages([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetDrivers))]
        IEnumerable<SMS_Driver> GetDrivers([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// The antimalware listing returns AntimalwareSettings, while the firewall listing returns
        /// the more general SMS_ConfigurationPolicy.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetEndpointProtectionAntimalwarePolicies))]
        IEnumerable<AntimalwareSettings> GetEndpointProtectionAntimalwarePolicies(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetEndpointProtectionFirewallPolicies))]
        IEnumerable<SMS_ConfigurationPolicy> GetEndpointProtectionFirewallPolicies(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetGlobalConditions))]
        IEnumerable<SMS_GlobalCondition> GetGlobalConditions([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetMalwareDetected))]
        IEnumerable<SMS_TopThreatSummary> GetMalwareDetected([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// The image, installer, package, task sequence and virtual disk listings each return their
        /// own record type, so gathering every package kind takes one call per listing.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetOperatingSystemImages))]
        IEnumerable<SMS_ImagePackage> GetOperatingSystemImages([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetOperatingSystemInstallers))]
        IEnumerable<SMS_OperatingSystemInstallPackage> GetOperatingSystemInstallers(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetPackages))]
        IEnumerable<SMS_Package> GetPackages([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// QueryName is optional with an empty-string default. GetStatusMessageQueries returns the
        /// same SMS_Query type but has no name filter.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetQueries))]
        IEnumerable<SMS_Query> GetQueries([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("QueryName")] string QueryName = "");

        [Action(LicenseType.Basic, Name = nameof(GetSecurityRoles))]
        IEnumerable<SMS_Role> GetSecurityRoles([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Advanced, Name = nameof(GetSecurityScopes))]
        IEnumerable<SMS_SecuredCategory> GetSecurityScopes([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// The nullable ObjectTypeID parameter shares its name with its enum type and defaults to
        /// null, so callers may omit it.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetScopeMemberships))]
        IEnumerable<SMS_SecuredCategoryMembership> GetScopeMemberships(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode,
            [InputParameter("ObjectTypeID")] ObjectTypeID? ObjectTypeID = null);

        /// <summary>
        /// siteSystemRole defaults to SiteSystemRole.AllRoles, so omitting it passes that value
        /// rather than null.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetSiteStatus))]
        IEnumerable<SMS_SiteSystemSummarizer> GetSiteStatus([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("SiteSystemRole")] SiteSystemRole siteSystemRole = SiteSystemRole.AllRoles);

        [Action(LicenseType.Basic, Name = nameof(GetSites))]
        IEnumerable<SMS_Site> GetSites([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetSoftwareMeteringRules))]
        IEnumerable<SMS_MeteredProductRule> GetSoftwareMeteringRules(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// Update groups come back as SMS_AuthorizationList records, and GetSoftwareUpdatesInGroup
        /// takes the group ID as a string under "SoftwareUpdateGroupId".
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetSoftwareUpdateGroups))]
        IEnumerable<SMS_AuthorizationList> GetSoftwareUpdateGroups([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetSoftwareUpdatesInGroup))]
        IEnumerable<SMS_SoftwareUpdate> GetSoftwareUpdatesInGroup([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("SoftwareUpdateGroupId")] string SoftwareUpdateGroupId);

        /// <summary>
        /// Returns SMS_Query like GetQueries, but RunStatusMessageQuery returns
        /// StatusMessageQueryResult rather than SMSQueryResult.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetStatusMessageQueries))]
        IEnumerable<SMS_Query> GetStatusMessageQueries([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetTaskSequences))]
        IEnumerable<SMS_TaskSequencePackage> GetTaskSequences([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetUserStateMigrations))]
        IEnumerable<SMS_StateMigration> GetUserStateMigrations([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.Basic, Name = nameof(GetVirtualHardDisks))]
        IEnumerable<SMS_VhdPackage> GetVirtualHardDisks([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// Exposed as "UpdateContent". PackageType is a ContentType enum here, and ProgressResult
        /// is both the returned element and the callback type.
        /// </summary>
        [Action(LicenseType.Basic, Name = "UpdateContent")]
        Task<IEnumerable<ProgressResult>> UpdatePackageContent([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ContentID")] string ContentID, [InputParameter("PackageType")] ContentType PackageType, IGenericCallback<ProgressResult> callback);

        [Action(LicenseType.Basic, Name = "GetPowerConfigurationsforComputer")]
        IEnumerable<PowerPlan> GetPowerConfigsForComputer([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ResourceID")] string ResourceId);

        /// <summary>
        /// Same inputs as AddItemToScope, but the literal external name does not follow a rename of
        /// the method.
        /// </summary>
        [Action(LicenseType.Advanced, Name = "RemoveItemfromSecurityScope")]
        void RemoveItemFromScope([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode, [InputParameter("CategoryID")] string CategoryID, [InputParameter("ObjectKey")] string ObjectKey, [InputParameter("ObjectTypeID")] ObjectTypeID ObjectTypeID);

        /// <summary>
        /// Takes the ID of a saved query and is exposed as "RunWqlQuery". RunCMWqlQuery takes raw
        /// QueryText and returns the same SMSQueryResult type synchronously.
        /// </summary>
        [Action(LicenseType.Advanced, Name = "RunWqlQuery")]
        Task<IEnumerable<SMSQueryResult>> RunQuery([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("QueryID")] string QueryID);

        [Action(LicenseType.Advanced, Name = nameof(RunCMWqlQuery))]
        IEnumerable<SMSQueryResult> RunCMWqlQuery([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode, [InputParameter("QueryText")] string queryText);

        /// <summary>
        /// The content actions from here come in distribution point and group pairs, and all return
        /// void. Each takes a single PackageID except AddContentToDpGroup, which takes a sequence.
        /// </summary>
        [Action(LicenseType.Basic, Name = "RedistributeContenttoDistributionPointGroup")]
        void RedistributeContentToDpGroup([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode, [InputParameter("PackageID")] string PackageID, [InputParameter("DistributionGroupName")] string DistributionGroupName);

        [Action(LicenseType.Basic, Name = "RedistributeContenttoDistributionPoint")]
        void RedistributeContentOnDp([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode, [InputParameter("PackageID")] string PackageID, [InputParameter("DistributionPointName")] string DistributionPointName);

        [Action(LicenseType.Basic, Name = "AddContentToDistributionPoint")]
        void AddContentToDp([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode, [InputParameter("PackageID")] string PackageID, [InputParameter("DistributionPointName")] string DistributionPointName);
        /// <summary>
        /// The key here is "PackageIDs", plural, where every other content action uses "PackageID",
        /// so switching from the single-point form means switching keys.
        /// </summary>
        [Action(LicenseType.Basic, Name = "AddContentToDistributionPointGroup")]
        void AddContentToDpGroup([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode, [InputParameter("PackageIDs")] IEnumerable<string> packageIds, [InputParameter("DistributionGroupName")] string DistributionGroupName);

        /// <summary>
        /// Takes a single ResourceID and uses a literal external name with a lowercase "for", like
        /// GetPowerConfigsForComputer.
        /// </summary>
        [Action(LicenseType.Basic, Name = "GetServiceWindowsforComputer")]
        IEnumerable<MaintenanceWindow> GetServiceWindowsForComputer([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ResourceID")] string ResourceId);

        [Action(LicenseType.Basic, Name = "ValidateContentonDistributionPoint")]
        void ValidateContentOnDp([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode, [InputParameter("PackageID")] string PackageID, [InputParameter("DistributionPointName")] string DistributionPointName);
        [Action(LicenseType.Basic, Name = "ValidateContentonDistributionPointGroup")]
        void ValidateContentOnDpGroup([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode, [InputParameter("PackageID")] string PackageID, [InputParameter("DistributionGroupName")] string DistributionGroupName);

        /// <summary>
        /// The removal pair mirrors the add pair, but the group form takes one PackageID where
        /// AddContentToDpGroup takes several.
        /// </summary>
        [Action(LicenseType.Basic, Name = "RemoveContentfromDistributionPoint")]
        void RemoveContentFromDp([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode, [InputParameter("PackageID")] string PackageID, [InputParameter("DistributionPointName")] string DistributionPointName);
        [Action(LicenseType.Basic, Name = "RemoveContentfromDistributionPointGroup")]
        void RemoveContentFromDpGroup([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode, [InputParameter("PackageID")] string PackageID, [InputParameter("DistributionGroupName")] string DistributionGroupName);

        /// <summary>
        /// Every optional input is nullable with a null default, so the signature separates an
        /// omitted port or packet count from a real value. ResourceID is a single string here.
        /// </summary>
        [Action(LicenseType.Basic, Name = "WakeonLAN")]
        Task<IEnumerable<WakeOnLanResult>> WakeOnLan([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ResourceID")] string ResourceId,
            [InputParameter("WakeOnLanPort")] int? WakeOnLanPort = null,
            [InputParameter("NumberOfPackets")] int? NumberOfPackets = null,
            [InputParameter("Unicast")] bool? Unicast = null,
            [InputParameter("SubnetMask")] string SubnetMask = null,
            [InputParameter("IPAddress")] string IPAddress = null);

        /// <summary>
        /// The only action here that sets MinimumConfigMgrVersion. It takes a sequence of resource
        /// IDs and returns void, unlike the single-ID WakeOnLan.
        /// </summary>
        [Action(LicenseType.Basic, Name = "WakeonLANFastChannel", MinimumConfigMgrVersion = "5.0.8740")]
        void WakeOnLanFastChannel([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ResourceIDs")] IEnumerable<string> ResourceIds);

        [Action(LicenseType.Basic, Name = nameof(GetCategoryInstanceById))]
        SMS_CategoryInstance GetCategoryInstanceById([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode,
            [InputParameter("CategoryID")] string categoryId);

        /// <summary>
        /// Filters by ApplicationModelName, whereas the revision and by-ID lookups use
        /// ApplicationModelId, so pass the key each action names.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetDeploymentTypesForApplication))]
        IEnumerable<SMS_DeploymentType> GetDeploymentTypesForApplication([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode, [InputParameter("ApplicationModelName")] string appModelName);
        /// <summary>
        /// Drops the application filter and returns the same SMS_DeploymentType records.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetAllDeploymentTypes))]
        IEnumerable<SMS_DeploymentType> GetAllDeploymentTypes([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode);
        /// <summary>
        /// This action and InstallApplication take a URL instead of the provider pair. The OS
        /// inputs default to fixed strings and are passed as text, not enums or numbers.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetDeployedApplicationsForUser))]
        Task<IEnumerable<UserApplicationDeployment>> GetDeployedApplicationsForUser([InputParameter("URL")] string uri, [InputParameter("OSArchitecture")] string osArchitecture = "X64", [InputParameter("OSProductType")] string osProductType = "3", [InputParameter("OSVersion")] string osVersion = "10.0.14393");
        /// <summary>
        /// Returns to the provider pair and takes UserDeviceRelationship records under the key
        /// "Users", which other actions use for plain strings.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetApplicationsDeployedToUsers), HideFromBuilderAction = true)]
        Task<IEnumerable<UserApplicationDeployment>> GetApplicationsDeployedToUsers([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode, [InputParameter("Users")] IEnumerable<UserDeviceRelationship> users);
        /// <summary>
        /// Needs both a DeviceID and a SignedDeviceId as separate strings, and returns one
        /// ApplicationInstallPolicy rather than a sequence.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(InstallApplication))]
        Task<ApplicationInstallPolicy> InstallApplication([InputParameter("URL")] string uri,
            [InputParameter("ApplicationID")] string applicationId,
            [InputParameter("DeviceID")] string deviceId,
            [InputParameter("SignedDeviceId")] string signedDeviceId);

        /// <summary>
        /// A single bool selects between the two outcomes the name describes, and the signature
        /// does not say which value means which. The request GUID is a string, so the signature
        /// does not check its format.
        /// </summary>
        [Action(LicenseType.Basic, Name = "ApproveorDenyRequest")]
        void ApproveOrDenyRequest([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("ApprovalRequestGuid")] string ApprovalRequestGuid,
            [InputParameter("ApprovalRequestAdminComment")] string ApprovalRequestAdminComment, [InputParameter("ApprovalStatus")] bool ApprovalStatus);
        /// <summary>
        /// Named values pass as a string-to-string dictionary under the key "InputParameters",
        /// while the C# parameter is called Parameters.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(RunStatusMessageQuery))]
        IEnumerable<StatusMessageQueryResult> RunStatusMessageQuery([InputParameter("SmsProvider")] string smsProvider,
           [InputParameter("SiteCode")] string SiteCode, [InputParameter("QueryText")] string QueryText, [InputParameter("InputParameters")] Dictionary<string, string> Parameters);

        /// <summary>
        /// Synchronous and scoped to one distribution point name. GetAllDistributedContent returns
        /// the same DpContentInfo type as a Task across the site.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetDistributionPointContent))]
        IEnumerable<DpContentInfo> GetDistributionPointContent([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode, [InputParameter("DistributionPointName")] string distributionPointName);
        [Action(LicenseType.Advanced, Name = nameof(GetAllDistributedContent))]
        Task<IEnumerable<DpContentInfo>> GetAllDistributedContent([InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// Returns SMS_DistributionDPStatus for one distribution point name, a different type from
        /// the DpContentInfo that the content listings above return.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetFailedContentOnDistributionPoint))]
        IEnumerable<SMS_DistributionDPStatus> GetFailedContentOnDistributionPoint(
            [InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode,
            [InputParameter("DistributionPointName")] string distributionPointName);
        /// <summary>
        /// Both task sequence content actions bind the key "PackageID" to a parameter named
        /// taskSequencePackageId.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetTaskSequenceContent))]
        IEnumerable<TaskSequenceContentInformation> GetTaskSequenceContent([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode,
            [InputParameter("PackageID")] string taskSequencePackageId);
        [Action(LicenseType.Advanced, Name = nameof(GetDPGroupTaskSequenceContent))]
        IEnumerable<SMS_DPGroupDistributionStatusDetails> GetDPGroupTaskSequenceContent([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode,
            [InputParameter("PackageID")] string taskSequencePackageId);
        /// <summary>
        /// Returns DistributionPointGroup, the same type as GetDistributionPointGroupStatus, but
        /// with no package filter.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetDPGroupsWithMembers))]
        IEnumerable<DistributionPointGroup> GetDPGroupsWithMembers([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode);
        /// <summary>
        /// The group is selected by the key "DistributionGroupID", bound to dpGroupID, rather than
        /// by the group name that the content actions use.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetDistributionPointsInDistributionPointGroup))]
        IEnumerable<SMS_DistributionPointInfo> GetDistributionPointsInDistributionPointGroup([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode, [InputParameter("DistributionGroupID")] string dpGroupID);

        /// <summary>
        /// The migration job, container item and collection folder listings take only the provider
        /// pair.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetMigrationJobs))]
        IEnumerable<SMS_MigrationJob> GetMigrationJobs([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode);
        [Action(LicenseType.Basic, Name = nameof(GetObjectContainerItems))]
        IEnumerable<SMS_ObjectContainerItem> GetObjectContainerItems([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode);
        [Action(LicenseType.Basic, Name = nameof(GetCollectionFolderInformation))]
        IEnumerable<CollectionFolderInformation> GetCollectionFolderInformation([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// SaveQuery takes QueryID then Expression with NewName optional. CreateQuery makes NewName
        /// required and places it before Expression. All optional inputs default to empty strings,
        /// and only CreateQuery returns the SMS_Query.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(SaveQuery))]
        void SaveQuery([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode,
            [InputParameter("QueryID")] string queryID, [InputParameter("Expression")] string expression,
            [InputParameter("NewName")] string newName = "", [InputParameter("TargetClassName")] string targetClassName = "",
            [InputParameter("LimitToCollectionID")] string limitToCollectionID = "", [InputParameter("Comments")] string comments = "");
        [Action(LicenseType.Advanced, Name = nameof(CreateQuery))]
        SMS_Query CreateQuery([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode,
            [InputParameter("NewName")] string newName, [InputParameter("Expression")] string expression,
            [InputParameter("TargetClassName")] string targetClassName = "",
            [InputParameter("LimitToCollectionID")] string limitToCollectionID = "", [InputParameter("Comments")] string comments = "");
        /// <summary>
        /// The three client listings share one shape: the provider pair and an SMS_R_System
        /// callback, with no collection filter.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetComputersWithX64LapsClient))]
        Task<IEnumerable<SMS_R_System>> GetComputersWithX64LapsClient([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode, IGenericCallback<SMS_R_System> callback);
        [Action(LicenseType.Advanced, Name = nameof(GetComputersWithX86LapsClient))]
        Task<IEnumerable<SMS_R_System>> GetComputersWithX86LapsClient([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode, IGenericCallback<SMS_R_System> callback);
        [Action(LicenseType.Advanced, Name = nameof(GetComputersWithoutLapsClient))]
        Task<IEnumerable<SMS_R_System>> GetComputersWithoutLapsClient([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode, IGenericCallback<SMS_R_System> callback);

        /// <summary>
        /// The only action with a single parameter. It takes the provider without a site code and
        /// returns void.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(StartCMSiteBackup))]
        void StartCMSiteBackup([InputParameter("SmsProvider")] string smsProvider);

        /// <summary>
        /// The inventory actions from here through GetSystemsBitLockerEncryptionStatus put the
        /// callback before the optional CollectionID, since C# requires optional parameters last.
        /// CollectionID defaults to an empty string.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetChassisInformation))]
        Task<IEnumerable<SMS_G_SYSTEM_SYSTEM_ENCLOSURE>> GetChassisInformation(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode,
            IGenericCallback<SMS_G_SYSTEM_SYSTEM_ENCLOSURE> callback,
            [InputParameter("CollectionID")] string collectionId = "");

        [Action(LicenseType.Advanced, Name = nameof(GetBaseboardInformation))]
        Task<IEnumerable<SMS_G_SYSTEM_BASEBOARD>> GetBaseboardInformation(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode,
            IGenericCallback<SMS_G_SYSTEM_BASEBOARD> callback,
            [InputParameter("CollectionID")] string collectionId = "");

        [Action(LicenseType.Advanced, Name = nameof(GetComputerSystemInformation))]
        Task<IEnumerable<SMS_G_SYSTEM_COMPUTER_SYSTEM>> GetComputerSystemInformation(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode,
            IGenericCallback<SMS_G_SYSTEM_COMPUTER_SYSTEM> callback,
            [InputParameter("CollectionID")] string collectionId = "");

        [Action(LicenseType.Advanced, Name = nameof(GetComputerSystemProductInformation))]
        Task<IEnumerable<SMS_G_SYSTEM_Computer_System_Product>> GetComputerSystemProductInformation(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode,
            IGenericCallback<SMS_G_SYSTEM_Computer_System_Product> callback,
            [InputParameter("CollectionID")] string collectionId = "");

        [Action(LicenseType.Advanced, Name = nameof(GetSystemConsoleUsageData))]
        Task<IEnumerable<SMS_G_System_System_Console_Usage>> GetSystemConsoleUsageData(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode,
            IGenericCallback<SMS_G_System_System_Console_Usage> callback,
            [InputParameter("CollectionID")] string collectionId = "");

        [Action(LicenseType.Advanced, Name = nameof(GetSystemFirmwareStatus))]
        Task<IEnumerable<SMS_G_System_Firmware>> GetSystemFirmwareStatus(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode,
            IGenericCallback<SMS_G_System_Firmware> callback,
            [InputParameter("CollectionID")] string collectionId = "");

        [Action(LicenseType.Advanced, Name = nameof(GetSystemBiosInformation))]
        Task<IEnumerable<SMS_G_System_PC_BIOS>> GetSystemBiosInformation(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode,
            IGenericCallback<SMS_G_System_PC_BIOS> callback,
            [InputParameter("CollectionID")] string collectionId = "");

        [Action(LicenseType.Advanced, Name = nameof(GetSystemOperatingSystemInformation))]
        Task<IEnumerable<SMS_G_System_OPERATING_SYSTEM>> GetSystemOperatingSystemInformation(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode,
            IGenericCallback<SMS_G_System_OPERATING_SYSTEM> callback,
            [InputParameter("CollectionID")] string collectionId = "");

        [Action(LicenseType.Advanced, Name = nameof(GetSystemsBitLockerEncryptionStatus))]
        Task<IEnumerable<SMS_G_SYSTEM_BitLocker_Details>> GetSystemsBitLockerEncryptionStatus(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode,
            IGenericCallback<SMS_G_SYSTEM_BitLocker_Details> callback,
            [InputParameter("CollectionID")] string collectionId = "");

        /// <summary>
        /// Unlike the inventory actions above, the callback comes last and there is no CollectionID
        /// filter.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetMachinesWithCmBlmKeys))]
        Task<IEnumerable<SystemWithBitLockerKey>> GetMachinesWithCmBlmKeys(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode,
            IGenericCallback<SystemWithBitLockerKey> callback);

        /// <summary>
        /// Takes the same List of CollectionIDs as GetAllDeviceCollectionsByCollections but returns
        /// CollectionFolder records instead of plain Collection records.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetSiteDeviceCollectionsWithFoldersByCollections), HideFromBuilderAction = true)]
        IEnumerable<CollectionFolder> GetSiteDeviceCollectionsWithFoldersByCollections([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode, [InputParameter("CollectionIDs")] List<string> CollectionIDs);

        /// <summary>
        /// Takes only the provider pair and returns UserCollectionOrFolder records, one type
        /// covering both collections and folders.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetUserCollectionsWithFolders), HideFromBuilderAction = true)]
        IEnumerable<UserCollectionOrFolder> GetUserCollectionsWithFolders(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode);

        /// <summary>
        /// Takes ResourceIDs as strings. The by-collection form below takes a CollectionID plus
        /// filteredWorkload, which has no InputParameter attribute and defaults to 1.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetComanagedWorkloads), HideFromBuilderAction = false)]
        Task<IEnumerable<ComanagedWorkloads>> GetComanagedWorkloads([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode, [InputParameter("ResourceIDs")] IEnumerable<string> ResourceIds);

        [Action(LicenseType.Advanced, Name = nameof(GetComanagedDeviceWorkloadsByCollection), HideFromBuilderAction = false)]
        Task<IEnumerable<ComanagedWorkloads>> GetComanagedDeviceWorkloadsByCollection([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode, [InputParameter("CollectionID")] string collectionId, int filteredWorkload = 1);
        /// <summary>
        /// ComputerName and ResourceID come first and SiteCode precedes SmsProvider, followed by
        /// AdminService. Positional callers cannot reuse the argument order of the other actions,
        /// although the keys are the usual ones.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetBitLockerRecoveryKeys), HideFromBuilderAction = true)]
        Task<IEnumerable<BitLockerRecoveryKey>> GetBitLockerRecoveryKeys([InputParameter("ComputerName")] string computerName, [InputParameter("ResourceID")] string resourceId, [InputParameter("SiteCode")] string siteCode, [InputParameter("SmsProvider")] string smsProvider, [InputParameter("AdminService")] string adminService);
        
        [Action(LicenseType.Advanced, Name = nameof(GetEntraIdInfo), HideFromBuilderAction = false)]
        Task<IEnumerable<SMS_EntraIdInfo>> GetEntraIdInfo([InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode, [InputParameter("ResourceIDs")] IEnumerable<string> ResourceIds);

        /// <summary>
        /// Like GetBitLockerRecoveryKeys, this puts its main list first and SiteCode before
        /// SmsProvider.
        /// </summary>
        [Action(LicenseType.Advanced, Name = nameof(GetDevicesByMeId), HideFromBuilderAction = false)]
        Task<IEnumerable<DeviceEntraIdMap>> GetDevicesByMeId([InputParameter("MeIdGuids")] IEnumerable<string> meIdGuids, [InputParameter("SiteCode")] string siteCode, [InputParameter("SmsProvider")] string smsProvider);

        /// <summary>
        /// ARPData is written with its full namespace although that namespace is imported, which
        /// keeps the reference fixed if another imported namespace declares a type of that name.
        /// This action is Basic tier, unlike the Advanced actions just before it.
        /// </summary>
        [Action(LicenseType.Basic, Name = nameof(GetARPData), HideFromBuilderAction = false)]
        Task<IEnumerable<Obvilix.RightClickTools.Plugins.AppCatalog.Abstractions.ARPData>> GetARPData(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode);
    }
}
