/*
 * Wraps each action of the ConfigMgrServer plugin as an extension method on IObvilixClient, so
 * callers pass typed arguments instead of building requests by hand. Each method puts its
 * arguments into a Dictionary<string, object> under fixed key names, always including SmsProvider
 * and SiteCode. It then passes that dictionary, the plugin name and an action string to
 * RunActionNoResults, RunActionWithMultipleResults<T> or RunActionWithSingleResult<T>. The
 * no-result and multiple-result calls wrap the dictionary in a one-element list, while the two
 * single-result calls pass it on its own. No method awaits, inspects, caches or shares state, so
 * calls need no particular order and each returned Task is exactly the one the client produced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;

namespace Obvilix.Core.ConsoleExtension.Client
{
    /// <summary>
    /// Extends the client to be able to call ConfigMgrServer plugin actions more easily
    /// </summary>
    public static class ConfigMgrServerPluginExtensions
    {

        /// <summary>
        /// Adds an item to a Custom Security Scope
        /// </summary>
        /// <param name="categoryId">Unique ID of the Custom Security Scope</param>
        /// <param name="objectKey">ID of the resource to add eg resourceid</param>
        /// <param name="objectTypeId">The SMS ID of the Objct Type eg 3 is a device icon>
        public static Task AddItemToScope(this IObvilixClient client, string smsProvider, string siteCode, string categoryId, string objectKey, string objectTypeId)
        {
            // The five inputs are stored under the key names the action reads, so categoryId
            // becomes CategoryID and objectTypeId becomes ObjectTypeID. The object type travels as
            // a string, so a caller passes "3", not 3. Calling this on a null client throws
            // NullReferenceException at the client call, because an extension method does not
            // check its receiver. Nothing is awaited here, so any fault comes either from the
            // client throwing directly or through the returned Task.
            return client.RunActionNoResults("ConfigMgrServer", "AddItemToScope", inputParameters: new List<Dictionary<string, object>>() { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "CategoryID", categoryId }, { "ObjectKey", objectKey }, { "ObjectTypeID", objectTypeId } } }, silent: true);
        }

        /// <summary>
        /// Adds a computer to a collection
        /// </summary>
        /// <param name="ResourceId">the ResourceID is the unique id of the resource in the database. Note this is a string</param>
        /// <param name="collectionId">The Id of the Collection (ShortCollectionID)</param>
        public static Task AddComputerResourceIdToCollection(this IObvilixClient client, string smsProvider, string siteCode, string ResourceId, string collectionId)
        {
            // Handles a single resource: the ID is sent as a string under ResourceID. Unlike the
            // batch methods below, it takes no per-item callbacks and yields no result list, only
            // a Task for the client call.
            return client.RunActionNoResults("ConfigMgrServer", "AddComputerResourceIdToCollection", inputParameters: new List<Dictionary<string, object>>() { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ResourceID", ResourceId }, { "CollectionID", collectionId } } }, silent: true);
        }


        /// <summary>
        /// Gets all Devices.
        /// </summary>
        public static Task<IEnumerable<SMS_R_System>> GetAllDevices(this IObvilixClient client, string smsProvider, string siteCode)
        {
            // No callbacks are forwarded, so the caller sees the SMS_R_System items only through
            // the awaited IEnumerable. Provider and site code are the only inputs.
            return client.RunActionWithMultipleResults<SMS_R_System>("ConfigMgrServer", "GetAllDevices", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }


        /// <summary>
        /// Adds multiple devices to a collection by name.
        /// </summary>
        /// <param name="computerNames">The Computer Names to add to the collection. These must match the Netbios Name</param>
        /// <param name="collectionID">The Id of the Collection (ShortCollectionID)</param>
        /// <param name="successAction">Action to perform on each successful result</param>
        /// <param name="errorAction">Action to perform on each failure result</param>
        public static Task<IEnumerable<AddResourceToCollectionResults>> AddComputersToCollection(this IObvilixClient client, string smsProvider, string siteCode, IEnumerable<string> computerNames, string collectionID, Action<ObvilixSuccessResult<AddResourceToCollectionResults>> successAction = null, Action<ObvilixFailureResult> errorAction = null)
        {
            // The method name differs from the action it calls, AddDevicestoCollection, and the
            // string is sent exactly as written. The name sequence is stored under Computers as
            // the same IEnumerable object, with no copy or enumeration here. A deferred LINQ query
            // is therefore evaluated only if and when the client reads it. Both callbacks default
            // to null and are forwarded unchanged.
            return client.RunActionWithMultipleResults<AddResourceToCollectionResults>("ConfigMgrServer", "AddDevicestoCollection", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "Computers", computerNames }, { "CollectionID", collectionID } } }, successAction, errorAction);
        }

        /// <summary>
        /// Adds multiple devices to a collection by ResourceId.
        /// </summary>
        /// <param name="resourceIds">A List of ResourceIds to add to the collection</param>
        /// <param name="collectionID">The Id of the Collection (ShortCollectionID)</param>
        /// <param name="successAction">Action to perform on each successful result</param>
        /// <param name="errorAction">Action to perform on each failure result</param>
        public static Task<IEnumerable<AddResourceToCollectionResults>> AddComputerResourceIdsToCollection(this IObvilixClient client, string smsProvider, string siteCode, IEnumerable<string> resourceIds, string collectionID, Action<ObvilixSuccessResult<AddResourceToCollectionResults>> successAction = null, Action<ObvilixFailureResult> errorAction = null)
        {
            // Has the same shape as AddComputersToCollection but sends ResourceIDs instead of
            // Computers and targets the byResourceId action. Both return
            // AddResourceToCollectionResults, which is also the payload of their success callback.
            return client.RunActionWithMultipleResults<AddResourceToCollectionResults>("ConfigMgrServer", "AddDevicestoCollectionbyResourceId", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ResourceIDs", resourceIds }, { "CollectionID", collectionID } } }, successAction, errorAction);
        }

        /// <summary>
        /// Removes multiple devices from a collection by name.
        /// </summary>
        /// <param name="computers">A List of Computer Names to remove. This should match the one in the database</param>
        /// <param name="collectionID">The ID of the collection</param>
        /// <param name="successAction">Action to perform on each successful result</param>
        /// <param name="errorAction">Action to perform on each failure result</param>
        public static Task<IEnumerable<AddResourceToCollectionResults>> RemoveComputersFromCollection(this IObvilixClient client, string smsProvider, string siteCode, IEnumerable<string> computers, string collectionID, Action<ObvilixSuccessResult<AddResourceToCollectionResults>> successAction = null, Action<ObvilixFailureResult> errorAction = null)
        {
            // Removal reuses AddResourceToCollectionResults as its result and callback type. A
            // caller can therefore handle add and remove outcomes with the same code. Names go
            // under Computers, the same key the add method uses.
            return client.RunActionWithMultipleResults<AddResourceToCollectionResults>("ConfigMgrServer", "RemoveDevicesfromCollection", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "Computers", computers }, { "CollectionID", collectionID } } }, successAction, errorAction);
        }

        /// <summary>
        /// Removes multiple devices from a collection by ResourceId
        /// </summary>
        /// <param name="resourceIds">A List of Resource Ids to remove from the collection</param>
        /// <param name="collectionID">The ID of the collection</param>
        /// <param name="successAction">Action to perform on each successful result</param>
        /// <param name="errorAction">Action to perform on each failure result</param>
        public static Task<IEnumerable<AddResourceToCollectionResults>> RemoveComputerResourceIdsFromCollection(this IObvilixClient client, string smsProvider, string siteCode, IEnumerable<string> resourceIds, string collectionID, Action<ObvilixSuccessResult<AddResourceToCollectionResults>> successAction = null, Action<ObvilixFailureResult> errorAction = null)
        {
            // Sends the ResourceIDs key to RemoveDevicesfromCollectionbyResourceId. Any callbacks
            // given are forwarded, typed as ObvilixSuccessResult<AddResourceToCollectionResults>
            // and ObvilixFailureResult, as in the other batch membership methods.
            return client.RunActionWithMultipleResults<AddResourceToCollectionResults>("ConfigMgrServer", "RemoveDevicesfromCollectionbyResourceId", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ResourceIDs", resourceIds }, { "CollectionID", collectionID } } }, successAction, errorAction);
        }

        /// <summary>
        /// Adds one user by resource ID and returns a bare Task with no callbacks.
        /// AddUsersToCollection below instead sends a Users sequence and returns per-item results.
        /// </summary>
        public static Task AddUserToCollection(this IObvilixClient client, string smsProvider, string siteCode, string resourceId, string collectionID)
        {
            // The action is spelled AddUserResourceIdtoCollection, while the value uses the same
            // ResourceID key as the device variant. The trailing true argument sits where
            // AddItemToScope names silent.
            return client.RunActionNoResults("ConfigMgrServer", "AddUserResourceIdtoCollection", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ResourceID", resourceId }, { "CollectionID", collectionID } } }, true);
        }

        /// <param name="successAction">Action to perform on each successful result</param>
        /// <param name="errorAction">Action to perform on each failure result</param>
        public static Task<IEnumerable<AddResourceToCollectionResults>> AddUsersToCollection(this IObvilixClient client, string smsProvider, string siteCode, IEnumerable<string> users, string collectionID, Action<ObvilixSuccessResult<AddResourceToCollectionResults>> successAction = null, Action<ObvilixFailureResult> errorAction = null)
        {
            // The Users sequence is stored under the Users key without being enumerated. The
            // result list and any forwarded callbacks use AddResourceToCollectionResults, the same
            // type as the device batch methods.
            return client.RunActionWithMultipleResults<AddResourceToCollectionResults>("ConfigMgrServer", "AddUserstoCollection", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "Users", users }, { "CollectionID", collectionID } } }, successAction, errorAction);
        }

        /// <param name="successAction">Action to perform on each successful result</param>
        /// <param name="errorAction">Action to perform on each failure result</param>
        public static Task<IEnumerable<AddResourceToCollectionResults>> RemoveUsersFromCollection(this IObvilixClient client, string smsProvider, string siteCode, IEnumerable<string> users, string collectionID, Action<ObvilixSuccessResult<AddResourceToCollectionResults>> successAction = null, Action<ObvilixFailureResult> errorAction = null)
        {
            // Counterpart of AddUsersToCollection: it keeps the Users key, the result type and the
            // callback types, and changes only the action to RemoveUsersfromCollection.
            return client.RunActionWithMultipleResults<AddResourceToCollectionResults>("ConfigMgrServer", "RemoveUsersfromCollection", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "Users", users }, { "CollectionID", collectionID } } }, successAction, errorAction);
        }

        /// <param name="successAction">Action to perform on each successful result</param>
        /// <param name="errorAction">Action to perform on each failure result</param>
        public static Task<IEnumerable<AddResourceToCollectionResults>> RemoveUserResourceIdsFromCollection(this IObvilixClient client, string smsProvider, string siteCode, IEnumerable<string> resourceIds, string collectionID, Action<ObvilixSuccessResult<AddResourceToCollectionResults>> successAction = null, Action<ObvilixFailureResult> errorAction = null)
        {
            // Mirrors RemoveComputerResourceIdsFromCollection key for key, including ResourceIDs
            // and CollectionID. Only the action name, RemoveUsersfromCollectionbyResourceId, is
            // different.
            return client.RunActionWithMultipleResults<AddResourceToCollectionResults>("ConfigMgrServer", "RemoveUsersfromCollectionbyResourceId", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ResourceIDs", resourceIds }, { "CollectionID", collectionID } } }, successAction, errorAction);
        }


        /// <summary>
        /// Runs Client operations on the Computer
        /// </summary>
        public static Task RunClientOperationOnComputers(this IObvilixClient client, string smsProvider, string siteCode, IEnumerable<string> computers, string operationID)
        {
            // operationID is sent uninterpreted as a string under OperationID, and the computers
            // go under Computers. Because this uses the no-result call, the method cannot report
            // per-computer outcomes. GetClientOperations is the only client-operation read in this
            // class.
            return client.RunActionNoResults("ConfigMgrServer", "RunClientOperation", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "Computers", computers }, { "OperationID", operationID } } }, true);
        }

        /// <summary>
        /// Gets collections that the Device is a member of.
        /// </summary>
        public static Task<IEnumerable<Collection>> GetCollectionsForComputer(this IObvilixClient client, string smsProvider, string siteCode, string resourceId)
        {
            // Looks up collections by a single ResourceID through GetCollectionsforDevice.
            // GetCollectionsForUser sends the same key to the user action and also yields
            // Collection items.
            return client.RunActionWithMultipleResults<Collection>("ConfigMgrServer", "GetCollectionsforDevice", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ResourceID", resourceId } } });
        }

        /// <summary>
        /// Get Collection Variables for Computer
        /// </summary>
        public static Task<IEnumerable<CollectionVariable>> GetCollectionVariablesForComputer(this IObvilixClient client, string smsProvider, string siteCode, string resourceId)
        {
            // ResourceID is the only input besides provider and site. Each returned item is a
            // CollectionVariable, with no grouping applied here.
            return client.RunActionWithMultipleResults<CollectionVariable>("ConfigMgrServer", "GetCollectionVariablesforDevice", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ResourceID", resourceId } } });
        }

        /// <summary>
        /// Gets the state for each Distribution Point that this content has been sent to.
        /// </summary>
        public static Task<IEnumerable<ContentDetails>> ContentDetails(this IObvilixClient client, string smsProvider, string siteCode, string contentID)
        {
            // The method, the action and the result type all share the name ContentDetails. The
            // type argument here refers to the result type, and contentID is sent under ContentID.
            return client.RunActionWithMultipleResults<ContentDetails>("ConfigMgrServer", "ContentDetails", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ContentID", contentID} } });
        }


        /// <summary>
        /// Deletes a sinlge SMS_R_System resource.
        /// </summary>
        public static Task DeleteComputer(this IObvilixClient client, string smsProvider, string siteCode, string resourceId)
        {
            // Deletes one device by ResourceID and returns no payload. To delete several devices
            // and get SMS_R_System items or callbacks back, use DeleteComputers.
            return client.RunActionNoResults("ConfigMgrServer", "DeleteDevice", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ResourceID", resourceId } } }, true);
        }

        /// <summary>
        /// Deletes multiple SMS_R_System resources.
        /// </summary>
        /// <param name="resourceIds">A List of Resource Ids to remove</param>
        /// <param name="successAction">Action to perform on each successful result</param>
        /// <param name="errorAction">Action to perform on each failure result</param>
        public static Task<IEnumerable<SMS_R_System>> DeleteComputers(this IObvilixClient client, string smsProvider, string siteCode, IEnumerable<string> resourceIds, Action<ObvilixSuccessResult<SMS_R_System>> successAction = null, Action<ObvilixFailureResult> errorAction = null)
        {
            // The batch delete sends the ResourceIDs sequence to DeleteDevices. Its results and
            // callbacks are typed as SMS_R_System rather than a dedicated result type like the
            // collection membership methods use.
            return client.RunActionWithMultipleResults<SMS_R_System>("ConfigMgrServer", "DeleteDevices", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ResourceIDs", resourceIds } } }, successAction, errorAction);
        }

        /// <summary>
        /// Deletes a single SMS_R_User resource.
        /// </summary>
        public static Task DeleteUser(this IObvilixClient client, string smsProvider, string siteCode, string userName)
        {
            // Unlike DeleteComputer, the user is identified by the UserName key rather than a
            // resource ID. The caller must pass whatever name form the DeleteUser action matches.
            return client.RunActionNoResults("ConfigMgrServer", "DeleteUser", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "UserName", userName } } }, true);
        }


        /// <summary>
        /// Get's all device collections for ARM.
        /// </summary>
        public static Task<IEnumerable<Collection>> GetAllDeviceCollections(this IObvilixClient client, string smsProvider, string siteCode)
        {
            // Only provider and site code are sent, so every device collection the action returns
            // arrives in one IEnumerable<Collection>. GetDeviceCollectionsInFolder also sends a
            // ContainerNodeID.
            return client.RunActionWithMultipleResults<Collection>("ConfigMgrServer", "GetAllDeviceCollections", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Get's all User collections for ARM.
        /// </summary>
        public static Task<IEnumerable<Collection>> GetAllUserCollections(this IObvilixClient client, string smsProvider, string siteCode)
        {
            // Identical in inputs and Collection result type to GetAllDeviceCollections. Only the
            // action string GetAllUserCollections differs.
            return client.RunActionWithMultipleResults<Collection>("ConfigMgrServer", "GetAllUserCollections", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }
        
        /// <summary>
        /// Get's all User Resources for ARM.
        /// </summary>
        public static Task<IEnumerable<SMS_R_User>> GetAllUsers(this IObvilixClient client, string smsProvider, string siteCode)
        {
            // Yields SMS_R_User items, the same type GetUserCollectionMembers returns, with no
            // filter beyond provider and site.
            return client.RunActionWithMultipleResults<SMS_R_User>("ConfigMgrServer", "GetAllUsers", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }


        /// <summary>
        /// User-side twin of GetCollectionsForComputer: it uses the same ResourceID key and the
        /// same Collection result type, but calls the GetCollectionsforUser action.
        /// </summary>
        public static Task<IEnumerable<Collection>> GetCollectionsForUser(this IObvilixClient client, string smsProvider, string siteCode, string resourceId)
        {
            return client.RunActionWithMultipleResults<Collection>("ConfigMgrServer", "GetCollectionsforUser", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ResourceID", resourceId } } });
        }

        /// <summary>
        /// packageName and packageType are both plain strings here, sent under PackageName and
        /// PackageType. UpdatePackageContent, by contrast, stores a ContentType enum value under
        /// the same PackageType key.
        /// </summary>
        public static Task<IEnumerable<SMS_ObjectContentInfo>> GetContentStatus(this IObvilixClient client, string smsProvider, string siteCode, string packageName, string packageType)
        {
            return client.RunActionWithMultipleResults<SMS_ObjectContentInfo>("ConfigMgrServer", "GetContentStatus", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "PackageName", packageName }, { "PackageType", packageType } } });
        }

        /// <summary>
        /// containerNodeID defaults to an empty string and is always added under ContainerNodeID,
        /// so the key is present even when the caller omits the argument. GetUserCollectionFolders
        /// has no default and requires the ID.
        /// </summary>
        public static Task<IEnumerable<Folder>> GetDeviceCollectionFolders(this IObvilixClient client, string smsProvider, string siteCode, string containerNodeID = "")
        {
            return client.RunActionWithMultipleResults<Folder>("ConfigMgrServer", "GetDeviceCollectionFolders", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ContainerNodeID", containerNodeID } } });
        }

        /// <summary>
        /// Keyed on a single ResourceID like GetCollectionsForComputer, but calls
        /// GetDeviceCollectionInformationforDevice and types its items as DeviceCollection rather
        /// than Collection.
        /// </summary>
        public static Task<IEnumerable<DeviceCollection>> GetDeviceCollectionFullInformation(this IObvilixClient client, string smsProvider, string siteCode, string resourceId)
        {
            return client.RunActionWithMultipleResults<DeviceCollection>("ConfigMgrServer", "GetDeviceCollectionInformationforDevice", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ResourceID", resourceId } } });
        }

        /// <summary>
        /// Members come back as SMS_R_System, the same type GetAllDevices and DeleteComputers use.
        /// Code written for device lists can therefore take either result.
        /// </summary>
        public static Task<IEnumerable<SMS_R_System>> GetDeviceCollectionMembers(this IObvilixClient client, string smsProvider, string siteCode, string collectionID)
        {
            return client.RunActionWithMultipleResults<SMS_R_System>("ConfigMgrServer", "GetDeviceCollectionMembers", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "CollectionID", collectionID } } });
        }

        /// <summary>
        /// Requires containerNodeID, with no default, unlike GetDeviceCollectionFolders. The items
        /// are Collection objects from the GetDeviceCollectionsinFolder action.
        /// </summary>
        public static Task<IEnumerable<Collection>> GetDeviceCollectionsInFolder(this IObvilixClient client, string smsProvider, string siteCode, string containerNodeID)
        {
            return client.RunActionWithMultipleResults<Collection>("ConfigMgrServer", "GetDeviceCollectionsinFolder", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ContainerNodeID", containerNodeID } } });
        }

        /// <summary>
        /// Sends PackageID to GetDistributionPointStatusforPackage and gets one
        /// DistributionPointStatus per item. GetDistributionPointGroupStatus is the group-level
        /// method for the same PackageID.
        /// </summary>
        public static Task<IEnumerable<DistributionPointStatus>> GetDistributionPointStatusForPackage(this IObvilixClient client, string smsProvider, string siteCode, string packageID)
        {
            return client.RunActionWithMultipleResults<DistributionPointStatus>("ConfigMgrServer", "GetDistributionPointStatusforPackage", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "PackageID", packageID } } });
        }



        /// <summary>
        /// Takes the same PackageID input as the per-point status method but calls
        /// GetDistributionPointGroupStatusforPackage and yields DistributionPointGroup items.
        /// GetDistributionPointGroupsStatus further down calls a different, site-wide action that
        /// takes no package.
        /// </summary>
        public static Task<IEnumerable<DistributionPointGroup>> GetDistributionPointGroupStatus(this IObvilixClient client, string smsProvider, string siteCode, string packageID)
        {
            return client.RunActionWithMultipleResults<DistributionPointGroup>("ConfigMgrServer", "GetDistributionPointGroupStatusforPackage", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "PackageID", packageID } } });
        }

        /// <summary>
        /// containerNodeID is required here, whereas the device-side GetDeviceCollectionFolders
        /// defaults it to an empty string. The items are Folder objects.
        /// </summary>
        public static Task<IEnumerable<Folder>> GetUserCollectionFolders(this IObvilixClient client, string smsProvider, string siteCode, string containerNodeID)
        {
            return client.RunActionWithMultipleResults<Folder>("ConfigMgrServer", "GetUserCollectionFolders", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ContainerNodeID", containerNodeID } } });
        }

        /// <summary>
        /// Returns SMS_R_User items for the collection given by CollectionID, mirroring
        /// GetDeviceCollectionMembers on the user side.
        /// </summary>
        public static Task<IEnumerable<SMS_R_User>> GetUserCollectionMembers(this IObvilixClient client, string smsProvider, string siteCode, string collectionID)
        {
            return client.RunActionWithMultipleResults<SMS_R_User>("ConfigMgrServer", "GetUserCollectionMembers", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "CollectionID", collectionID } } });
        }

        public static Task<IEnumerable<Folder>> GetUserCollectionsInFolder(this IObvilixClient client, string smsProvider, string siteCode, string containerNodeID)
        {
            return client.RunActionWithMultipleResults<Folder>("ConfigMgrServer", "GetUserCollectionsinFolder", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ContainerNodeID", containerNodeID } } });
        }

        /// <summary>
        /// The user's resource ID is sent under ResourceID, the same key the device lookups use.
        /// </summary>
        public static Task<IEnumerable<Folder>> GetUserDevices(this IObvilixClient client, string smsProvider, string siteCode, string resourceId)
        {
            return client.RunActionWithMultipleResults<Folder>("ConfigMgrServer", "GetUserDevices", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ResourceID", resourceId } } });
        }

        /// <summary>
        /// Sends no filter besides provider and site code. Each returned item is an
        /// SMS_SCI_Reserved record from the GetAccounts action.
        /// </summary>
        public static Task<IEnumerable<SMS_SCI_Reserved>> GetAccounts(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_SCI_Reserved>("ConfigMgrServer", "GetAccounts", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }     

        /// <summary>
        /// GetActiveAlerts and GetAllAlerts send identical inputs and both yield SMS_Alert, so only
        /// the action string decides which alerts come back.
        /// </summary>
        public static Task<IEnumerable<SMS_Alert>> GetActiveAlerts(this IObvilixClient client, string smsProvider, string siteCode)
        {
            // The trailing comma after the SiteCode entry is legal in a C# collection initializer
            // and adds no entry.
            return client.RunActionWithMultipleResults<SMS_Alert>("ConfigMgrServer", "GetActiveAlerts", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode },} });
        }

        /// <summary>
        /// No forest name is passed, so a caller who wants one forest must filter the returned
        /// SMS_ADForest sequence.
        /// </summary>
        public static Task<IEnumerable<SMS_ADForest>> GetActiveDirectoryForests(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_ADForest>("ConfigMgrServer", "GetActiveDirectoryForests", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }


        /// <summary>
        /// Alert subscriptions come back as SMS_Subscription, a separate type from the SMS_Alert
        /// items of the two alert queries.
        /// </summary>
        public static Task<IEnumerable<SMS_Subscription>> GetAlertSubscriptions(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_Subscription>("ConfigMgrServer", "GetAlertSubscriptions", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Same inputs and SMS_Alert result type as GetActiveAlerts; only the action is
        /// GetAllAlerts.
        /// </summary>
        public static Task<IEnumerable<SMS_Alert>> GetAllAlerts(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_Alert>("ConfigMgrServer", "GetAllAlerts", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Takes no paging or callback arguments, so the entire update list arrives through one
        /// awaited sequence. GetSoftwareUpdatesInGroup yields the same SMS_SoftwareUpdate type for
        /// one group.
        /// </summary>
        public static Task<IEnumerable<SMS_SoftwareUpdate>> GetAllSoftwareUpdates(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_SoftwareUpdate>("ConfigMgrServer", "GetAllSoftwareUpdates", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }


        /// <summary>
        /// Gets statuses where devices and users are noncompliant for each update
        /// </summary>
        /// <param name="successAction">Action to perform on each successful result</param>
        /// <param name="errorAction">Action to perform on each failure result</param>
        public static Task<IEnumerable<CiResourceRelationship>> GetNonCompliantStatuses(this IObvilixClient client, string smsProvider, string siteCode, Action<ObvilixSuccessResult<CiResourceRelationship>> successAction = null, Action<ObvilixFailureResult> errorAction = null)
        {
            // Unlike the other site-wide queries, this one forwards success and error callbacks. A
            // caller can therefore handle each reported CiResourceRelationship item or failure
            // through them, as well as through the returned list. The action is
            // GetNonCompliantUpdateStatuses.
            return client.RunActionWithMultipleResults<CiResourceRelationship>("ConfigMgrServer", "GetNonCompliantUpdateStatuses", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } }, successAction, errorAction);
        }

        /// <summary>
        /// Gets statuses where devices and users are compliant for each update
        /// </summary>
        /// <param name="successAction">Action to perform on each successful result</param>
        /// <param name="errorAction">Action to perform on each failure result</param>
        public static Task<IEnumerable<CiResourceRelationship>> GetCompliantStatuses(this IObvilixClient client, string smsProvider, string siteCode, Action<ObvilixSuccessResult<CiResourceRelationship>> successAction = null, Action<ObvilixFailureResult> errorAction = null)
        {
            // Mirror of GetNonCompliantStatuses: the inputs, result type and callback types are
            // the same, and only the action, GetCompliantUpdateStatuses, differs.
            return client.RunActionWithMultipleResults<CiResourceRelationship>("ConfigMgrServer", "GetCompliantUpdateStatuses", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } }, successAction, errorAction);
        }


        /// <summary>
        /// Returns SMS_Admin items for the given provider and site, with no filter on user or role.
        /// </summary>
        public static Task<IEnumerable<SMS_Admin>> GetAdministrativeUsers(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_Admin>("ConfigMgrServer", "GetAdministrativeUsers", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Lists applications as SMS_Application, the same type GetApplicationRevisions and
        /// GetApplicationByModelId return.
        /// </summary>
        public static Task<IEnumerable<SMS_Application>> GetApplications(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_Application>("ConfigMgrServer", "GetApplications", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// The model ID goes under ApplicationModelId, with a lowercase d.
        /// GetDeploymentTypesForApplication uses a different key, ApplicationModelName, so the two
        /// are not interchangeable.
        /// </summary>
        public static Task<IEnumerable<SMS_Application>> GetApplicationRevisions(this IObvilixClient client, string smsProvider, string siteCode, string appModelId)
        {
            return client.RunActionWithMultipleResults<SMS_Application>("ConfigMgrServer", "GetApplicationRevisions", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ApplicationModelId", appModelId} } });
        }

        /// <summary>
        /// Gets the last revision of an application given its ModelId
        /// </summary>
        /// <param name="appModelId">The ModelId of the Application (ScopeID_ApplicationID[_Revision])</param>
        public static Task<SMS_Application> GetApplicationByModelId(this IObvilixClient client, string smsProvider, string siteCode, string appModelId)
        {
            // Calls the same GetApplicationRevisions action as the method above but through
            // RunActionWithSingleResult, passing the dictionary directly instead of inside a list.
            // Which revision becomes the single result is decided by the client and plugin, not
            // here.
            return client.RunActionWithSingleResult<SMS_Application>("ConfigMgrServer", "GetApplicationRevisions", new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ApplicationModelId", appModelId } });
        }

        /// <summary>
        /// The application is identified by model name, sent under ApplicationModelName, and the
        /// items come back as SMS_DeploymentType.
        /// </summary>
        public static Task<IEnumerable<SMS_DeploymentType>> GetDeploymentTypesForApplication(this IObvilixClient client, string smsProvider, string siteCode, string appModelName)
        {
            return client.RunActionWithMultipleResults<SMS_DeploymentType>("ConfigMgrServer", "GetDeploymentTypesForApplication", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ApplicationModelName", appModelName } } });
        }


        /// <summary>
        /// Gests a Single Custom Security Scope (CategoryInstance)
        /// </summary>
        /// <param name="categoryId">either the CategoryID (UUID) of the Custom Security Scope</param>
        public static Task<SMS_CategoryInstance> GetCategoryInstanceById(this IObvilixClient client, string smsProvider, string siteCode, string categoryId)
        {
            // Like GetApplicationByModelId, this uses the single-result call with a bare
            // dictionary. One SMS_CategoryInstance is returned for the CategoryID instead of a
            // sequence.
            return client.RunActionWithSingleResult<SMS_CategoryInstance>("ConfigMgrServer", "GetCategoryInstanceById", new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "CategoryID", categoryId } });
        }


        /// <summary>
        /// Approval requests are typed as SMS_UserApplicationRequest. No state or user filter is
        /// sent, only provider and site code.
        /// </summary>
        public static Task<IEnumerable<SMS_UserApplicationRequest>> GetApprovalRequests(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_UserApplicationRequest>("ConfigMgrServer", "GetApprovalRequests", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// The first of three asset intelligence queries. They take identical inputs and differ
        /// only in action name and result type; this one yields SMS_AICategory.
        /// </summary>
        public static Task<IEnumerable<SMS_AICategory>> GetAssetIntelligenceCatalog(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_AICategory>("ConfigMgrServer", "GetAssetIntelligenceCatalog", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Same inputs as the catalog query, but the items are SMS_AIHardwareRequirements.
        /// </summary>
        public static Task<IEnumerable<SMS_AIHardwareRequirements>> GetAssetIntelligenceHardwareRequirements(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_AIHardwareRequirements>("ConfigMgrServer", "GetAssetIntelligenceHardwareRequirements", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Completes the asset intelligence set with SMS_AISoftwareList items from
        /// GetAssetIntelligenceInventoriedSoftware.
        /// </summary>
        public static Task<IEnumerable<SMS_AISoftwareList>> GetAssetIntelligenceInventoriedSoftware(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_AISoftwareList>("ConfigMgrServer", "GetAssetIntelligenceInventoriedSoftware", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Returns automatic deployment rules as SMS_AutoDeployment items for the whole site.
        /// </summary>
        public static Task<IEnumerable<SMS_AutoDeployment>> GetAutomaticDeploymentRules(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_AutoDeployment>("ConfigMgrServer", "GetAutomaticDeploymentRules", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Boot images come back as SMS_BootImagePackage. GetOperatingSystemImages and
        /// GetOperatingSystemInstallers use separate package types.
        /// </summary>
        public static Task<IEnumerable<SMS_BootImagePackage>> GetBootImages(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_BootImagePackage>("ConfigMgrServer", "GetBootImages", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Returns SMS_Boundary items. Group membership is not included in the request;
        /// GetBoundaryGroups returns the groups separately.
        /// </summary>
        public static Task<IEnumerable<SMS_Boundary>> GetBoundaries(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_Boundary>("ConfigMgrServer", "GetBoundaries", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Boundary groups come back as SMS_BoundaryGroup, unrelated in type to the SMS_Boundary
        /// items above.
        /// </summary>
        public static Task<IEnumerable<SMS_BoundaryGroup>> GetBoundaryGroups(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_BoundaryGroup>("ConfigMgrServer", "GetBoundaryGroups", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Returns SMS_Certificate items, using only provider and site code as input.
        /// </summary>
        public static Task<IEnumerable<SMS_Certificate>> GetCertificates(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_Certificate>("ConfigMgrServer", "GetCertificates", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Lists SMS_ClientOperationStatus records. RunClientOperationOnComputers returns nothing,
        /// so this is the only client-operation read in this class.
        /// </summary>
        public static Task<IEnumerable<SMS_ClientOperationStatus>> GetClientOperations(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_ClientOperationStatus>("ConfigMgrServer", "GetClientOperations", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Client settings come back as SMS_ClientSettings, with no collection or priority filter
        /// sent.
        /// </summary>
        public static Task<IEnumerable<SMS_ClientSettings>> GetClientSettings(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_ClientSettings>("ConfigMgrServer", "GetClientSettings", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Component status comes back as SMS_ComponentSummarizer items. Site-system status has its
        /// own method, GetSiteStatus, with SMS_SiteSystemSummarizer.
        /// </summary>
        public static Task<IEnumerable<SMS_ComponentSummarizer>> GetComponentStatus(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_ComponentSummarizer>("ConfigMgrServer", "GetComponentStatus", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }


        /// <summary>
        /// Baselines are typed as SMS_ConfigurationBaselineInfo, while their items come from
        /// GetConfigurationItems as SMS_ConfigurationItem.
        /// </summary>
        public static Task<IEnumerable<SMS_ConfigurationBaselineInfo>> GetConfigurationBaselines(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_ConfigurationBaselineInfo>("ConfigMgrServer", "GetConfigurationBaselines", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Returns every configuration item the action yields as SMS_ConfigurationItem, with
        /// nothing filtered here.
        /// </summary>
        public static Task<IEnumerable<SMS_ConfigurationItem>> GetConfigurationItems(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_ConfigurationItem>("ConfigMgrServer", "GetConfigurationItems", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// The GetConflictingRecords action yields SMS_PendingRegistrationRecord items, so the
        /// result type does not echo the method name.
        /// </summary>
        public static Task<IEnumerable<SMS_PendingRegistrationRecord>> GetConflictingRecords(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_PendingRegistrationRecord>("ConfigMgrServer", "GetConflictingRecords", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Site-wide content status uses SMS_ObjectContentExtraInfo. GetContentStatus, which
        /// filters by package name and type, returns SMS_ObjectContentInfo instead.
        /// </summary>
        public static Task<IEnumerable<SMS_ObjectContentExtraInfo>> GetAllContentStatus(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_ObjectContentExtraInfo>("ConfigMgrServer", "GetAllContentStatus", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Deployment packages here are software update packages, typed SMS_SoftwareUpdatesPackage;
        /// general packages come from GetPackages.
        /// </summary>
        public static Task<IEnumerable<SMS_SoftwareUpdatesPackage>> GetDeploymentPackages(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_SoftwareUpdatesPackage>("ConfigMgrServer", "GetDeploymentPackages", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Returns SMS_DeploymentSummary items across all deployments the action reports, with no
        /// collection filter.
        /// </summary>
        public static Task<IEnumerable<SMS_DeploymentSummary>> GetDeployments(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_DeploymentSummary>("ConfigMgrServer", "GetDeployments", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// The result type DiscoveryMethod has no SMS_ prefix, unlike most types in this class. The
        /// inputs are the usual provider and site code.
        /// </summary>
        public static Task<IEnumerable<DiscoveryMethod>> GetDiscoveryMethods(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<DiscoveryMethod>("ConfigMgrServer", "GetDiscoveryMethods", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Distribution point configuration status comes back as SMS_DPStatusInfo. The list of
        /// points itself comes from GetDistributionPoints.
        /// </summary>
        public static Task<IEnumerable<SMS_DPStatusInfo>> GetDistributionPointConfigurationStatus(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_DPStatusInfo>("ConfigMgrServer", "GetDistributionPointConfigurationStatus", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// The method name is plural, but the action is GetDistributionPointGroupStatus, which is
        /// distinct from the package-specific GetDistributionPointGroupStatusforPackage. The result
        /// type is the same SMS_DPGroupInfo as GetDistributionPointGroups.
        /// </summary>
        public static Task<IEnumerable<SMS_DPGroupInfo>> GetDistributionPointGroupsStatus(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_DPGroupInfo>("ConfigMgrServer", "GetDistributionPointGroupStatus", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Shares SMS_DPGroupInfo with the group status method and differs from it only in the
        /// action string.
        /// </summary>
        public static Task<IEnumerable<SMS_DPGroupInfo>> GetDistributionPointGroups(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_DPGroupInfo>("ConfigMgrServer", "GetDistributionPointGroups", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Returns SMS_DistributionPointInfo for the whole site.
        /// GetDistributionPointsInDistributionPointGroup returns the same type for one group.
        /// </summary>
        public static Task<IEnumerable<SMS_DistributionPointInfo>> GetDistributionPoints(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_DistributionPointInfo>("ConfigMgrServer", "GetDistributionPoints", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Driver packages come back as SMS_DriverPackage, while individual drivers come from
        /// GetDrivers.
        /// </summary>
        public static Task<IEnumerable<SMS_DriverPackage>> GetDriverPackages(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_DriverPackage>("ConfigMgrServer", "GetDriverPackages", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Returns SMS_Driver items with no package or category filter.
        /// </summary>
        public static Task<IEnumerable<SMS_Driver>> GetDrivers(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_Driver>("ConfigMgrServer", "GetDrivers", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Antimalware policies are typed AntimalwareSettings. The firewall policies below use the
        /// more general SMS_ConfigurationPolicy.
        /// </summary>
        public static Task<IEnumerable<AntimalwareSettings>> GetEndpointProtectionAntimalwarePolicies(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<AntimalwareSettings>("ConfigMgrServer", "GetEndpointProtectionAntimalwarePolicies", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Firewall policies are returned as SMS_ConfigurationPolicy items from
        /// GetEndpointProtectionFirewallPolicies.
        /// </summary>
        public static Task<IEnumerable<SMS_ConfigurationPolicy>> GetEndpointProtectionFirewallPolicies(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_ConfigurationPolicy>("ConfigMgrServer", "GetEndpointProtectionFirewallPolicies", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Global conditions come back as SMS_GlobalCondition, using only provider and site code as
        /// input.
        /// </summary>
        public static Task<IEnumerable<SMS_GlobalCondition>> GetGlobalConditions(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_GlobalCondition>("ConfigMgrServer", "GetGlobalConditions", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Detected malware is reported as SMS_TopThreatSummary items, a summary type rather than
        /// per-device records.
        /// </summary>
        public static Task<IEnumerable<SMS_TopThreatSummary>> GetMalwareDetected(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_TopThreatSummary>("ConfigMgrServer", "GetMalwareDetected", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }


        /// <summary>
        /// Operating system images come back as SMS_ImagePackage, a type separate from the
        /// installer packages below.
        /// </summary>
        public static Task<IEnumerable<SMS_ImagePackage>> GetOperatingSystemImages(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_ImagePackage>("ConfigMgrServer", "GetOperatingSystemImages", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Installers are typed SMS_OperatingSystemInstallPackage and come from
        /// GetOperatingSystemInstallers.
        /// </summary>
        public static Task<IEnumerable<SMS_OperatingSystemInstallPackage>> GetOperatingSystemInstallers(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_OperatingSystemInstallPackage>("ConfigMgrServer", "GetOperatingSystemInstallers", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Returns SMS_Package items. Update, driver, boot and image packages each have their own
        /// methods and types in this class.
        /// </summary>
        public static Task<IEnumerable<SMS_Package>> GetPackages(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_Package>("ConfigMgrServer", "GetPackages", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }


        /// <summary>
        /// GetQueries and GetStatusMessageQueries both yield SMS_Query. A query from this list is
        /// run by passing its ID to RunQuery.
        /// </summary>
        public static Task<IEnumerable<SMS_Query>> GetQueries(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_Query>("ConfigMgrServer", "GetQueries", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Security roles come back as SMS_Role, with no filter on administrator.
        /// </summary>
        public static Task<IEnumerable<SMS_Role>> GetSecurityRoles(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_Role>("ConfigMgrServer", "GetSecurityRoles", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Scopes are returned as SMS_SecuredCategory. A single scope by ID comes from
        /// GetCategoryInstanceById as SMS_CategoryInstance.
        /// </summary>
        public static Task<IEnumerable<SMS_SecuredCategory>> GetSecurityScopes(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_SecuredCategory>("ConfigMgrServer", "GetSecurityScopes", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Site system status is typed SMS_SiteSystemSummarizer, the site-system counterpart of
        /// GetComponentStatus.
        /// </summary>
        public static Task<IEnumerable<SMS_SiteSystemSummarizer>> GetSiteStatus(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_SiteSystemSummarizer>("ConfigMgrServer", "GetSiteStatus", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }


        /// <summary>
        /// SiteCode is still sent even though the result is a sequence of SMS_Site items.
        /// </summary>
        public static Task<IEnumerable<SMS_Site>> GetSites(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_Site>("ConfigMgrServer", "GetSites", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Software metering rules come back as SMS_MeteredProductRule items.
        /// </summary>
        public static Task<IEnumerable<SMS_MeteredProductRule>> GetSoftwareMeteringRules(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_MeteredProductRule>("ConfigMgrServer", "GetSoftwareMeteringRules", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Update groups are typed SMS_AuthorizationList. The updates in one of them come from
        /// GetSoftwareUpdatesInGroup.
        /// </summary>
        public static Task<IEnumerable<SMS_AuthorizationList>> GetSoftwareUpdateGroups(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_AuthorizationList>("ConfigMgrServer", "GetSoftwareUpdateGroups", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// The group ID is sent under SoftwareUpdateGroupId, the key named after the parameter, and
        /// the updates come back as SMS_SoftwareUpdate like GetAllSoftwareUpdates.
        /// </summary>
        public static Task<IEnumerable<SMS_SoftwareUpdate>> GetSoftwareUpdatesInGroup(this IObvilixClient client, string smsProvider, string siteCode, string SoftwareUpdateGroupId)
        {
            return client.RunActionWithMultipleResults<SMS_SoftwareUpdate>("ConfigMgrServer", "GetSoftwareUpdatesInGroup", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "SoftwareUpdateGroupId", SoftwareUpdateGroupId } } });
        }

        /// <summary>
        /// Shares SMS_QUERY-free naming with nothing: it returns SMS_Query like GetQueries.
        /// RunStatusMessageQuery runs query text directly rather than taking one of these by ID.
        /// </summary>
        public static Task<IEnumerable<SMS_Query>> GetStatusMessageQueries(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_Query>("ConfigMgrServer", "GetStatusMessageQueries", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Task sequences come back as SMS_TaskSequencePackage. The content one of them references
        /// comes from GetTaskSequenceContent by PackageID.
        /// </summary>
        public static Task<IEnumerable<SMS_TaskSequencePackage>> GetTaskSequences(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_TaskSequencePackage>("ConfigMgrServer", "GetTaskSequences", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// User state migrations are returned as SMS_StateMigration items for the site.
        /// </summary>
        public static Task<IEnumerable<SMS_StateMigration>> GetUserStateMigrations(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_StateMigration>("ConfigMgrServer", "GetUserStateMigrations", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <summary>
        /// Virtual hard disks come back as SMS_VhdPackage, the last of the package-type queries.
        /// </summary>
        public static Task<IEnumerable<SMS_VhdPackage>> GetVirtualHardDisks(this IObvilixClient client, string smsProvider, string siteCode)
        {
            return client.RunActionWithMultipleResults<SMS_VhdPackage>("ConfigMgrServer", "GetVirtualHardDisks", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode } } });
        }

        /// <param name="contentID">the ContentID of the package</param>
        /// <param name="packageType">PackageId, ApplicationRevision, Driver, IOS, OSD Boot Image, OSD OS Image, Product Upgrade or Application Package.</param>
        /// <param name="successAction">Action to perform on each successful result</param>
        /// <param name="errorAction">Action to perform on each failure result</param>
        public static Task<IEnumerable<ProgressResult>> UpdatePackageContent(this IObvilixClient client, string smsProvider, string siteCode, string contentID, ContentType packageType, Action<ObvilixSuccessResult<ProgressResult>> successAction = null, Action<ObvilixFailureResult> errorAction = null)
        {
            // packageType is the ContentType enum and is stored as a boxed enum value, not a
            // string, under PackageType. GetContentStatus sends a string under that key. The
            // action is UpdateContent, and its ProgressResult items reach both the returned list
            // and any forwarded callbacks.
            return client.RunActionWithMultipleResults<ProgressResult>("ConfigMgrServer", "UpdateContent", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ContentID", contentID }, { "PackageType", packageType } } }, successAction, errorAction);
        }

        /// <param name="resourceId">ResourceID of the resource</param>
        public static Task<IEnumerable<PowerPlan>> GetPowerConfigsForComputer(this IObvilixClient client, string smsProvider, string siteCode, string resourceId)
        {
            // The resource ID goes under ResourceID to GetPowerConfigurationsforComputer, and each
            // power plan comes back as a PowerPlan item.
            return client.RunActionWithMultipleResults<PowerPlan>("ConfigMgrServer", "GetPowerConfigurationsforComputer", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode },{ "ResourceID", resourceId } } });
        }

        /// <summary>
        /// Removes an item from a Custom Security Scope
        /// </summary>
        /// <param name="categoryId">Unique ID of the Custom Security Scope</param>
        /// <param name="objectKey">ID of the resource to remove eg resourceid</param>
        /// <param name="objectTypeId">The SMS ID of the Objct Type eg 3 is a device icon>
        public static Task RemoveItemFromScope(this IObvilixClient client, string smsProvider, string siteCode, string categoryId, string objectKey, string objectTypeId)
        {
            // Sends the same five keys as AddItemToScope but to RemoveItemfromSecurityScope.
            // Arguments used to add an item therefore fit removal unchanged, including
            // objectTypeId as a string.
            return client.RunActionNoResults("ConfigMgrServer", "RemoveItemfromSecurityScope", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "CategoryID", categoryId }, { "ObjectKey", objectKey }, { "ObjectTypeID", objectTypeId } } }, true);
        }

        /// <summary>
        /// Runs a query and returns a single user defined column query result
        /// </summary>
        /// <param name="queryID">The UUID of the query</param>
        public static Task<IEnumerable<SMSQueryResult>> RunQuery(this IObvilixClient client, string smsProvider, string siteCode, string queryID)
        {
            // The method is named RunQuery but calls the RunWqlQuery action. The query is
            // identified by QueryID, not by text, and the rows come back as SMSQueryResult.
            return client.RunActionWithMultipleResults<SMSQueryResult>("ConfigMgrServer", "RunWqlQuery", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "QueryID", queryID } } });
        }

        /// <summary>
        /// The group is named, not identified by ID, under DistributionGroupName, together with one
        /// PackageID. The call returns no result.
        /// </summary>
        public static Task RedistributeContentToDpGroup(this IObvilixClient client, string smsProvider, string siteCode, string packageID, string distributionGroupName)
        {
            return client.RunActionNoResults("ConfigMgrServer", "RedistributeContenttoDistributionPointGroup", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "PackageID", packageID }, { "DistributionGroupName", distributionGroupName } } }, true);
        }

        /// <summary>
        /// The parameter distributionName is sent under DistributionPointName, the key the other
        /// single-point content methods use.
        /// </summary>
        public static Task RedistributeContentOnDp(this IObvilixClient client, string smsProvider, string siteCode, string packageID, string distributionName)
        {
            return client.RunActionNoResults("ConfigMgrServer", "RedistributeContenttoDistributionPoint", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "PackageID", packageID }, { "DistributionPointName", distributionName } } }, true);
        }

        /// <summary>
        /// Sends one PackageID to a single named point. For a group, see
        /// AddContentToDistributionPointGroup, which accepts several packages.
        /// </summary>
        public static Task AddContentToDistributionPoint(this IObvilixClient client, string smsProvider, string siteCode, string packageID, string distributionPointName)
        {
            return client.RunActionNoResults("ConfigMgrServer", "AddContentToDistributionPoint", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "PackageID", packageID }, { "DistributionPointName", distributionPointName } } }, true);
        }

        /// <summary>
        /// This is the only content method that takes several packages: the sequence is stored,
        /// unenumerated, under PackageIDs, alongside the group name.
        /// </summary>
        public static Task AddContentToDistributionPointGroup(this IObvilixClient client, string smsProvider, string siteCode, IEnumerable<string> packageIDs, string distributionGroupName)
        {
            return client.RunActionNoResults("ConfigMgrServer", "AddContentToDistributionPointGroup", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "PackageIDs", packageIDs }, { "DistributionGroupName", distributionGroupName } } }, true);
        }

        /// <param name="resourceId">The ResourceId of the resource</param>
        public static Task<IEnumerable<MaintenanceWindow>> GetServiceWindowsForComputer(this IObvilixClient client, string smsProvider, string siteCode, string resourceId)
        {
            // Service windows come back as MaintenanceWindow items for the device given by
            // ResourceID.
            return client.RunActionWithMultipleResults<MaintenanceWindow>("ConfigMgrServer", "GetServiceWindowsforComputer", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ResourceID", resourceId } } });
        }

        /// <summary>
        /// Validation on a single point passes PackageID and DistributionPointName and reports
        /// nothing back through this call.
        /// </summary>
        public static Task ValidateContentOnDp(this IObvilixClient client, string smsProvider, string siteCode, string packageID, string distributionPointName)
        {
            return client.RunActionNoResults("ConfigMgrServer", "ValidateContentonDistributionPoint", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "PackageID", packageID }, { "DistributionPointName", distributionPointName } } }, true);
        }

        /// <summary>
        /// Group variant of ValidateContentOnDp: it keeps PackageID but names the target under
        /// DistributionGroupName.
        /// </summary>
        public static Task ValidateContentOnDpGroup(this IObvilixClient client, string smsProvider, string siteCode, string packageID, string distributionGroupName)
        {
            return client.RunActionNoResults("ConfigMgrServer", "ValidateContentonDistributionPointGroup", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "PackageID", packageID }, { "DistributionGroupName", distributionGroupName } } }, true);
        }

        /// <summary>
        /// Removes one package from a named point, using the same keys as ValidateContentOnDp and a
        /// different action.
        /// </summary>
        public static Task RemoveContentFromDp(this IObvilixClient client, string smsProvider, string siteCode, string packageID, string distributionPointName)
        {
            return client.RunActionNoResults("ConfigMgrServer", "RemoveContentfromDistributionPoint", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "PackageID", packageID }, { "DistributionPointName", distributionPointName } } }, true);
        }

        /// <param name="packageID">The PackageID of the Package</param>
        /// <param name="distributionGroupName">The Name of the Distribution Group</param>
        public static Task RemoveContentFromDpGroup(this IObvilixClient client, string smsProvider, string siteCode, string packageID, string distributionGroupName)
        {
            // The point and group removal methods differ only in the action name and in
            // DistributionPointName versus DistributionGroupName.
            return client.RunActionNoResults("ConfigMgrServer", "RemoveContentfromDistributionPointGroup", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "PackageID", packageID }, { "DistributionGroupName", distributionGroupName } } }, true);
        }

        /// <summary>
        /// Wakes a resource.
        /// </summary>
        /// <param name="resourceId">the ResourceID of the device</param>
        /// <param name="wakeOnLanPort">the port number to wake on. Normally this is 9.</param>
        /// <param name="unicast">If true, it will send a wake-up packet to try and directly wake an online resource.</param>
        public static Task<IEnumerable<WakeOnLanResult>> WakeOnLan(this IObvilixClient client, string smsProvider, string siteCode, string resourceId, int wakeOnLanPort, int numberOfPackets, bool unicast)
        {
            // The int and bool arguments are boxed into the object-typed dictionary as they are.
            // Nothing here checks wakeOnLanPort or numberOfPackets, so zero or negative values
            // reach the plugin unchanged, as does unicast.
            return client.RunActionWithMultipleResults<WakeOnLanResult>("ConfigMgrServer", "WakeonLAN", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "ResourceID", resourceId }, { "WakeOnLanPort", wakeOnLanPort }, { "NumberOfPackets", numberOfPackets }, { "Unicast", unicast } } });
        }


        /// <summary>
        /// Runs the Status Message Query.
        /// </summary>
        /// <param name="queryText">The text of the query to run</param>
        /// <param name="parameters">Any parameters for the query</param>
        public static Task<IEnumerable<StatusMessageQueryResult>> RunStatusMessageQuery(this IObvilixClient client, string smsProvider, string siteCode, string queryText, Dictionary<string, string> parameters)
        {
            // The caller's parameters dictionary is stored as one value under InputParameters
            // rather than merged into the outer dictionary. Its keys therefore cannot clash with
            // SmsProvider or SiteCode, and a null dictionary is sent as a null value.
            return client.RunActionWithMultipleResults<StatusMessageQueryResult>("ConfigMgrServer", "RunStatusMessageQuery", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "QueryText", queryText }, { "InputParameters", parameters } } });
        }

        /// <summary>
        /// Gets the content on a Distribution Point.
        /// </summary>
        public static Task<IEnumerable<DpContentInfo>> GetDistributionPointContent(this IObvilixClient client, string smsProvider, string siteCode, string distributionPointName)
        {
            // Content on a single point, named under DistributionPointName, comes back as
            // DpContentInfo items.
            return client.RunActionWithMultipleResults<DpContentInfo>("ConfigMgrServer", "GetDistributionPointContent", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "DistributionPointName", distributionPointName } } });
        }

        /// <summary>
        /// Gets the failed content on a Distribution Point.
        /// </summary>
        /// <param name="distributionPointName">The Name of the Distribution Point</param>
        public static Task<IEnumerable<SMS_DistributionDPStatus>> GetFailedContentOnDistributionPoint(this IObvilixClient client, string smsProvider, string siteCode, string distributionPointName)
        {
            // Failed content uses the same DistributionPointName input as
            // GetDistributionPointContent but yields SMS_DistributionDPStatus items.
            return client.RunActionWithMultipleResults<SMS_DistributionDPStatus>("ConfigMgrServer", "GetFailedContentOnDistributionPoint", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "DistributionPointName", distributionPointName } } });
        }

        /// <param name="taskSequencePackageId">PackageId of package</param>
        public static Task<IEnumerable<TaskSequenceContentInformation>> GetTaskSequenceContent(this IObvilixClient client, string smsProvider, string siteCode, string taskSequencePackageId)
        {
            // taskSequencePackageId is sent under the generic PackageID key shared with the
            // package-level content methods, and the items are TaskSequenceContentInformation.
            return client.RunActionWithMultipleResults<TaskSequenceContentInformation>("ConfigMgrServer", "GetTaskSequenceContent", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "PackageID", taskSequencePackageId} } });
        }

        /// <param name="dpGroupID">The ID of the Distribution Point Group</param>
        public static Task<IEnumerable<SMS_DistributionPointInfo>> GetDistributionPointsInDistributionPointGroup(this IObvilixClient client, string smsProvider, string siteCode, string dpGroupID)
        {
            // The group is identified by ID under DistributionGroupID here, whereas the content
            // methods identify a group by name under DistributionGroupName.
            return client.RunActionWithMultipleResults<SMS_DistributionPointInfo>("ConfigMgrServer", "GetDistributionPointsInDistributionPointGroup", new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", smsProvider }, { "SiteCode", siteCode }, { "DistributionGroupID", dpGroupID } } });
        }
    }
}
