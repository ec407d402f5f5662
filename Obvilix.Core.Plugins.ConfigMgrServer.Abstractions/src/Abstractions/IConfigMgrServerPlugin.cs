/*
 * Declares the ConfigMgrServer plug-in contract as a set of actions. Each action carries a name
 * from Actions and a license type, and some also set flags that hide them from the builder,
 * request full auditing or mark the service connection test. Every action takes the SMS provider
 * and site code as connection inputs. Further inputs are bound through CoreParameters or
 * CommonInputParameters names. Results come back as plain values, Tasks, or IAsyncEnumerable
 * streams. Two actions also take a callback argument that has no InputParameter attribute.
 */
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Three plug-in settings reuse CoreParameters names. Their defaults are written as strings
    /// alongside a declared type: "9" as Int, "false" as Bool and "1" as Int.
    /// </summary>
    [Setting(Name = CoreParameters.WakeOnLanPort, DefaultValue = "9", Type = SettingType.Int)]
    [Setting(Name = CoreParameters.Unicast, DefaultValue = "false", Type = SettingType.Bool)]
    [Setting(Name = CoreParameters.NumberOfPackets, DefaultValue = "1", Type = SettingType.Int)]
    [Plugin("ConfigMgrServer")]
    public interface IConfigMgrServerPlugin : IObvilixServerPluginInterface
    {
        #region Hidden from GUI
        /// <summary>
        /// Returns a nullable int, so an implementation can report null as an outcome distinct from
        /// a count of zero. It is the only action licensed under Insights.
        /// </summary>
        [Action(LicenseType.Insights, Name = Actions.GetDeviceCountForLicensing, HideFromBuilderAction = true)]
        int? GetDeviceCountForLicensing(
            [InputParameter(ConnectionInputParameters.SmsProvider)]
            string smsProvider,
            [InputParameter(ConnectionInputParameters.SiteCode)]
            string siteCode);

        /// <summary>
        /// This is the only action marked as the service connection test, and the only one that
        /// also takes SQL server, SQL database and proxy certificate inputs. Its Task carries no
        /// value, so callers learn the outcome only from how the Task completes.
        /// </summary>
        [Action(LicenseType.None, Name = Actions.TestMemcmServiceConnection, HideFromBuilderAction = true, ServiceConnectionTest = true)]
        Task TestMemcmServiceConnection(
            [InputParameter(ConnectionInputParameters.SmsProvider)]
            string smsProvider,
            [InputParameter(ConnectionInputParameters.SiteCode)]
            string siteCode,
            [InputParameter(ConnectionInputParameters.SqlServer)]
            string sqlServer,
            [InputParameter(ConnectionInputParameters.SQLDatabase)]
            string sqlDatabase,
            [InputParameter(ConnectionInputParameters.ProxyCertificate)]
            string proxyCertificate);

        /// <summary>
        /// Streams devices for the single collection given by the CollectionID input. Unlike the
        /// following site-level stream, it sets no AuditLevel.
        /// </summary>
        [Action(LicenseType.None, Name = Actions.GetDevicesInCollectionScope, HideFromBuilderAction = true)]
        IAsyncEnumerable<SMS_R_SystemCore> GetDevicesInCollectionScope(
                [InputParameter(ConnectionInputParameters.SmsProvider)]
                string smsProvider,
                [InputParameter(ConnectionInputParameters.SiteCode)] 
                string siteCode,
                [InputParameter(CoreParameters.CollectionID)]
                string collectionId);
        /// <summary>
        /// Yields the same SMS_R_SystemCore element type as the collection-scoped stream, but takes
        /// no collection input and is audited at the Full level.
        /// </summary>
        [Action(LicenseType.None, Name = Actions.GetDevicesInSiteScope, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full)]
        IAsyncEnumerable<SMS_R_SystemCore> GetDevicesInSiteScope(
                [InputParameter(ConnectionInputParameters.SmsProvider)]
                string smsProvider,
                [InputParameter(ConnectionInputParameters.SiteCode)]
                string siteCode);
        /// <summary>
        /// The only action that both returns a collection and takes a typed callback of the same
        /// element type. The callback is a plain argument, not a bound input parameter.
        /// </summary>
        [Action(LicenseType.None, Name = Actions.GetAllDevicesCore, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full)]
        Task<IEnumerable<SMS_R_SystemCore>> GetAllDevicesCore(
                [InputParameter(ConnectionInputParameters.SmsProvider)]
                string smsProvider,
                [InputParameter(ConnectionInputParameters.SiteCode)]
                string siteCode,
                IGenericCallback<SMS_R_SystemCore> callback);
        #endregion Hidden from GUI

        #region DiscoverySupport Methods
        /// <summary>
        /// Licensed as LicenseType.Discover, which is a different member from the Discovery used by
        /// the audited Task-based actions below. It does not set HideFromBuilderAction.
        /// </summary>
        [Action(LicenseType.Discover, Name = Actions.GetAllUsers)]
        IAsyncEnumerable<SMS_R_User> GetAllUsers(
                [InputParameter(ConnectionInputParameters.SmsProvider)]
                string smsProvider,
                [InputParameter(ConnectionInputParameters.SiteCode)]
                string siteCode);

        /// <summary>
        /// Hidden counterpart of GetAllUsers: it takes the same inputs but streams SMS_R_UserCore
        /// instead of SMS_R_User.
        /// </summary>
        [Action(LicenseType.Discover, Name = Actions.GetAllUsersCore, HideFromBuilderAction = true)]
        IAsyncEnumerable<SMS_R_UserCore> GetAllUsersCore(
                [InputParameter(ConnectionInputParameters.SmsProvider)]
                string smsProvider,
                [InputParameter(ConnectionInputParameters.SiteCode)]
                string siteCode);

        /// <summary>
        /// Returns the same SMS_R_UserCore items as GetAllUsersCore, but as one Task of an
        /// IEnumerable rather than a stream. It is licensed as Discovery and audited at Full.
        /// </summary>
        [Action(LicenseType.Discovery, Name = Actions.GetAllUsersDiscovery, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full)]
        Task<IEnumerable<SMS_R_UserCore>> GetAllUsersDiscovery(
                [InputParameter(ConnectionInputParameters.SmsProvider)]
                string smsProvider,
                [InputParameter(ConnectionInputParameters.SiteCode)]
                string siteCode);

        /// <summary>
        /// User and device collection lists share CoreCollection as their element type, so the
        /// return type alone does not tell the two apart.
        /// </summary>
        [Action(LicenseType.Discovery, Name = Actions.GetAllUserCollectionsCore, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full)]
        Task<IEnumerable<CoreCollection>> GetAllUserCollectionsCore(
                        [InputParameter(ConnectionInputParameters.SmsProvider)]
                string smsProvider,
                [InputParameter(ConnectionInputParameters.SiteCode)]
                string siteCode);

        /// <summary>
        /// Uses SMS_R_System_CollectionMember, the same member type as
        /// GetAllDeviceCollectionMembers. Unlike GetUserCollectionMembers, it takes no
        /// CollectionID.
        /// </summary>
        [Action(LicenseType.Discovery, Name = Actions.GetAllUserCollectionMembers, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full)]
        Task<IEnumerable<SMS_R_System_CollectionMember>> GetAllUserCollectionMembers(
                        [InputParameter(ConnectionInputParameters.SmsProvider)]
                string smsProvider,
                [InputParameter(ConnectionInputParameters.SiteCode)]
                string siteCode);

        /// <summary>
        /// Returns SMS_R_System_Groups items and takes only the connection inputs. It is Discovery
        /// licensed with full auditing.
        /// </summary>
        [Action(LicenseType.Discovery, Name = Actions.GetAllUserGroups, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full)]
        Task<IEnumerable<SMS_R_System_Groups>> GetAllUserGroups(
                [InputParameter(ConnectionInputParameters.SmsProvider)]
                string smsProvider,
                [InputParameter(ConnectionInputParameters.SiteCode)]
                string siteCode);

        /// <summary>
        /// Streams SMS_R_User members of the collection given by CollectionID. It does not set
        /// HideFromBuilderAction, unlike its Core variant below.
        /// </summary>
        [Action(LicenseType.Discover, Name = Actions.GetUserCollectionMembers)]
        IAsyncEnumerable<SMS_R_User> GetUserCollectionMembers(
                        [InputParameter(ConnectionInputParameters.SmsProvider)]
                string smsProvider,
                [InputParameter(ConnectionInputParameters.SiteCode)]
                string siteCode,
                [InputParameter(CoreParameters.CollectionID)]
                string collectionId);

        /// <summary>
        /// Same inputs as GetUserCollectionMembers, but yields SMS_R_UserCore items and is hidden
        /// from the builder.
        /// </summary>
        [Action(LicenseType.Discover, Name = Actions.GetUserCollectionMembersCore, HideFromBuilderAction = true)]
        IAsyncEnumerable<SMS_R_UserCore> GetUserCollectionMembersCore(
                [InputParameter(ConnectionInputParameters.SmsProvider)]
                string smsProvider,
                [InputParameter(ConnectionInputParameters.SiteCode)]
                string siteCode,
                [InputParameter(CoreParameters.CollectionID)]
                string collectionId);
        #endregion DiscoverySupport Methods

        /// <summary>
        /// Takes a ConfigMgrObvilixAction bound from the ObvilixAction input, plus an untagged
        /// callback. The returned Task has no value, so the callback is the only typed channel back
        /// to the caller.
        /// </summary>
        [Action(LicenseType.None, Name = Actions.RunObvilixAction)]
        Task RunObvilixAction(
                [InputParameter(ConnectionInputParameters.SmsProvider)]
                string smsProvider,
                [InputParameter(ConnectionInputParameters.SiteCode)]
                string siteCode,
                [InputParameter(CoreParameters.ObvilixAction)]
                ConfigMgrObvilixAction action,
                IGenericCallback callback);

        /// <summary>
        /// Synchronous action returning a ClientOperationResult. ScriptName picks the script, its
        /// arguments arrive as a string-keyed dictionary under the common InputParameters name, and
        /// targets are given as unsigned resource IDs.
        /// </summary>
        [Action(LicenseType.Discovery, Name = Actions.RunConfigMgrScriptOnDevices)]
        ClientOperationResult RunConfigMgrScriptOnDevices(
                [InputParameter(ConnectionInputParameters.SmsProvider)]
                string smsProvider,
                [InputParameter(ConnectionInputParameters.SiteCode)]
                string siteCode,
                [InputParameter(CoreParameters.ScriptName)]
                string scriptName,
                [InputParameter(CommonInputParameters.InputParameters)]
                Dictionary<string, object> parameters,
                [InputParameter(CoreParameters.ResourceIDs)]
                IEnumerable<uint> resourceIds);

        #region UI Internal Calls
        /// <summary>
        /// Device counterpart of GetAllUserCollectionsCore. It has the same element type, license
        /// type, audit level and inputs.
        /// </summary>
        [Action(LicenseType.Discovery, Name = Actions.GetAllDeviceCollectionsCore, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full)]
        Task<IEnumerable<CoreCollection>> GetAllDeviceCollectionsCore(
                        [InputParameter(ConnectionInputParameters.SmsProvider)]
                string smsProvider,
                [InputParameter(ConnectionInputParameters.SiteCode)]
                string siteCode);

        /// <summary>
        /// Device counterpart of GetAllUserCollectionMembers, returning the same
        /// SMS_R_System_CollectionMember type with no collection filter.
        /// </summary>
        [Action(LicenseType.Discovery, Name = Actions.GetAllDeviceCollectionMembers, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full)]
        Task<IEnumerable<SMS_R_System_CollectionMember>> GetAllDeviceCollectionMembers(
                        [InputParameter(ConnectionInputParameters.SmsProvider)]
                string smsProvider,
                [InputParameter(ConnectionInputParameters.SiteCode)]
                string siteCode);

        /// <summary>
        /// Streams CollectionFolder items for the site. It is hidden from the builder and sets no
        /// AuditLevel, unlike the bulk collection actions above.
        /// </summary>
        [Action(LicenseType.Discovery, Name = Actions.GetSiteDeviceCollectionsWithFolders, HideFromBuilderAction = true)]
        IAsyncEnumerable<CollectionFolder> GetSiteDeviceCollectionsWithFolders(
                        [InputParameter(ConnectionInputParameters.SmsProvider)]
                string smsProvider,
                [InputParameter(ConnectionInputParameters.SiteCode)]
                string siteCode);

        /// <summary>
        /// Synchronous lookup of one collection by CollectionID, returning the same
        /// CollectionFolder type that the site listing streams.
        /// </summary>
        [Action(LicenseType.Discovery, Name = Actions.GetCollectionById, HideFromBuilderAction = true)]
        CollectionFolder GetCollectionById(
                       [InputParameter(ConnectionInputParameters.SmsProvider)]
                string smsProvider,
                [InputParameter(ConnectionInputParameters.SiteCode)]
                string siteCode,
                [InputParameter(CoreParameters.CollectionID)]
                string collectionId);
        #endregion UI Internal Calls
    }
}
