/*
 * Declares the server actions of the plugin registered as "Administration": users, roles and
 * permissions, settings, execution history, proxies, agents and gateways, licenses, scopes and
 * routes, service connections and discovery sync. Each method carries a ServerAction attribute
 * giving its action name, the license type it needs and, where set, an HTTP verb, an audit level,
 * a required permission and flags. Parameters carry InputParameter names, which are the names
 * callers supply and often differ in case from the C# parameter names. The interface holds no
 * state and fixes no call order. Most methods return tasks, a few are synchronous, and three
 * stream results as IAsyncEnumerable.
 */
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Settings;
using Obvilix.Core.Plugins.Base.Dto;
using System.Collections.Generic;
using System;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.Administration.Abstractions
{
    /// <summary>
    /// The plugin name string here is separate from the interface name, and the interface inherits
    /// the server plugin contract from IObvilixServerPluginInterface.
    /// </summary>
    [Plugin("Administration")]
    public interface IAdministrationPlugin : IObvilixServerPluginInterface
    {
        /// <summary>
        /// Takes no input and uses Redact auditing, like many read actions here; the Full level is
        /// used for proxy, agent, gateway, license, scope and route changes.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "GetUsers", HttpVerb = HttpVerb.Get, AuditLevel = AuditLevel.Redact)]
        Task<IEnumerable<ObvilixUser>> GetUsers();

        /// <summary>
        /// The user is picked by the string bound to input "Sid", and the ObvilixUser comes back in
        /// the result. No HttpVerb is set, so whatever default the attribute carries applies, as
        /// for every other action below that sets none.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "DeleteUser")]
        Task<ObvilixUser> DeleteUser([InputParameter("Sid")] string sid);

        /// <summary>
        /// One action covers users and groups, with the IsGroup flag telling them apart. It returns
        /// a bare Task, so a caller that needs the stored record reads it back through a read
        /// action such as GetUserAndRoles.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "AddUser")]
        Task AddUser([InputParameter("Sid")] string sid, [InputParameter("DisplayName")] string displayName, [InputParameter("IsGroup")] bool isGroup);

        /// <summary>
        /// Roles are named by plain string here and in RemoveUserFromRole; both need no license,
        /// unlike the list-based SaveRolesForUser below.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "AddUserToRole")]
        Task AddUserToRole([InputParameter("Sid")] string sid, [InputParameter("Role")] string role);

        /// <summary>
        /// The whole assignment list travels in one call under the input name "RoleAssignments".
        /// This needs the Automation license and is hidden from the builder, while the single-role
        /// pair is not.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "SaveRolesForUser", HideFromBuilderAction = true)]
        Task SaveRolesForUser([InputParameter("Sid")] string sid, [InputParameter("RoleAssignments")] List<UserRoleDto> roles);

        /// <summary>
        /// User, role and scope changes arrive together in one UpdateUserDto under the input
        /// "UserUpdate", rather than as separate arguments.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "UpdateUserRolesAndScopes", HideFromBuilderAction = true)]
        Task UpdateUserRolesAndScopes([InputParameter("UserUpdate")] UpdateUserDto userUpdateDto);

        /// <summary>
        /// Mirrors AddUserToRole with the same "Sid" and "Role" inputs and the same license type.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "RemoveUserFromRole")]
        Task RemoveUserFromRole([InputParameter("Sid")] string sid, [InputParameter("Role")] string role);

        /// <summary>
        /// The action name "GetPermissionsforUser" has a lowercase "for" and so differs from the
        /// method name; anything keyed by the action name must use it exactly. This declaration
        /// sets no AuditLevel.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "GetPermissionsforUser", HttpVerb = HttpVerb.Get)]
        Task<IEnumerable<Obvilix.Core.DataStructures.IUserPermission>> GetPermissionsForUser(
            [InputParameter("Sid")] string sid);

        /// <summary>
        /// The action name again uses lowercase "for". The result is one ObvilixUserPermissions
        /// object rather than the list of IUserPermission items that the previous action returns.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "GetPermissionDetailsforUser", HttpVerb = HttpVerb.Get)]
        Task<ObvilixUserPermissions> GetPermissionDetailsForUser([InputParameter("Sid")] string sid);

        /// <summary>
        /// OutputParameter names the result "Role", the same name the string inputs of the role
        /// actions use.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "GetRolesForUser", HttpVerb = HttpVerb.Get, AuditLevel = AuditLevel.Redact)]
        [OutputParameter("Role")]
        Task<IEnumerable<UserRoleDto>> GetRolesForUser([InputParameter("Sid")] string sid);

        /// <summary>
        /// Takes no input and returns RoleDto items, also under the output name "Role".
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "GetRoles", HttpVerb = HttpVerb.Get, AuditLevel = AuditLevel.Redact)]
        [OutputParameter("Role")]
        Task<IEnumerable<RoleDto>> GetRoles();

        /// <summary>
        /// Returns one UserDto for the given "Sid", in contrast to GetRolesForUser, which returns
        /// only the role list.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "GetUserAndRoles", HttpVerb = HttpVerb.Get, AuditLevel = AuditLevel.Redact)]
        Task<UserDto> GetUserAndRoles([InputParameter("Sid")] string sid);

        /// <summary>
        /// Roles are deleted by name string, while DeleteRoute below takes an int ID and is one of
        /// the few actions here declared with the Delete verb.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "DeleteRole")]
        Task DeleteRole([InputParameter("Role")] string role);

        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "DeleteRoute", HttpVerb = HttpVerb.Delete)]
        Task DeleteRoute([InputParameter("RouteID")] int routeId);

        /// <summary>
        /// AddRole needs no license, but RenameRole needs Automation. RenameRole takes the current
        /// name under "OldName" and the replacement under "NewName".
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "AddRole")]
        Task AddRole([InputParameter("Role")] string role);

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "RenameRole")]
        Task RenameRole([InputParameter("OldName")] string oldName, [InputParameter("NewName")] string newName);

        /// <summary>
        /// A permission is addressed by a plugin name and a permission name. The C# parameter
        /// plugin is bound to the input "PluginName"; the same binding is used by
        /// RemovePermissionFromRole and ChangeSetting.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "AddPermissionToRole")]
        Task AddPermissionToRole([InputParameter("PluginName")] string plugin, [InputParameter("Permission")] string permission, [InputParameter("Role")] string role);

        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "RemovePermissionFromRole")]
        Task RemovePermissionFromRole([InputParameter("PluginName")] string plugin, [InputParameter("Permission")] string permission, [InputParameter("Role")] string role);

        /// <summary>
        /// Takes a role name and a whole list of ObvilixPermission in one Put call. The two actions
        /// above each move a single plugin and permission pair, and need no license.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "SetRolePermissions", HttpVerb = HttpVerb.Put, HideFromBuilderAction = true)]
        Task SetRolePermissions(
            [InputParameter("Role")]string role,
            [InputParameter("Permissions")]List<ObvilixPermission> permissions);

        /// <summary>
        /// Permissions are read per role here and without any filter in GetAllPermissions. Both
        /// spell the return item type with its full namespace and use Redact auditing.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "GetPermissionsForRole", AuditLevel = AuditLevel.Redact, HttpVerb = HttpVerb.Get)]
        Task<IEnumerable<Obvilix.Core.DataStructures.IUserPermission>> GetPermissionsForRole([InputParameter("Role")] string role);

        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "GetAllPermissions", AuditLevel = AuditLevel.Redact, HttpVerb = HttpVerb.Get)]
        Task<IEnumerable<Obvilix.Core.DataStructures.IUserPermission>> GetAllPermissions();

        /// <summary>
        /// One of only two actions in this interface declared with SkipPermissionsCheck set; the
        /// other is UnknownAction.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "GetAllSettings", AuditLevel = AuditLevel.Redact, HttpVerb = HttpVerb.Get, SkipPermissionsCheck = true)]
        Task<IEnumerable<Setting>> GetAllSettings();

        /// <summary>
        /// Read and write pair for ObvilixManagementServerEnrollmentSettings. The change action
        /// posts the whole settings object under "EnrollmentSettings" rather than single fields.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "GetEnrollmentSettings", AuditLevel = AuditLevel.Redact, HttpVerb = HttpVerb.Get)]
        Task<ObvilixManagementServerEnrollmentSettings> GetEnrollmentSettings();

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "ChangeEnrollmentSettings", HttpVerb = HttpVerb.Post)]
        Task ChangeEnrollmentSettings([InputParameter("EnrollmentSettings")] ObvilixManagementServerEnrollmentSettings settings);

        /// <summary>
        /// A setting is addressed by plugin, setting name and SettingScope, and its new value is
        /// always passed as a string, whatever kind of value the setting holds.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "ChangeSetting")]
        Task ChangeSetting(
            [InputParameter("PluginName")] string plugin, [InputParameter("SettingName")] string settingName,
            [InputParameter("SettingScope")] SettingScope scope, [InputParameter("SettingValue")] string settingValue);

        /// <summary>
        /// Declared with the Post verb although it returns data. The StartDate and EndDate inputs
        /// are DateTime values, and the three summary actions below take the same pair.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "GetExecutionHistory", HttpVerb = HttpVerb.Post, AuditLevel = AuditLevel.Redact)]
        Task<IEnumerable<ObvilixActionExecution>> GetExecutionHistory([InputParameter("StartDate")] DateTime startDate, [InputParameter("EndDate")] DateTime endDate);

        /// <summary>
        /// Returns one ObvilixActionExecutionSummary for the date range, instead of the list of
        /// executions that GetExecutionHistory returns.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "GetExecutionSummary", HttpVerb = HttpVerb.Post, AuditLevel = AuditLevel.Redact)]
        Task<ObvilixActionExecutionSummary> GetExecutionSummary([InputParameter("StartDate")] DateTime startDate, [InputParameter("EndDate")] DateTime endDate);

        /// <summary>
        /// The action name is "GetExecutionSummaryForAction" while the method is
        /// GetExecutionHistoryForAction. The result holds per-user ObvilixUserExecutionCount items
        /// for the int "ActionID".
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "GetExecutionSummaryForAction", HttpVerb = HttpVerb.Post, AuditLevel = AuditLevel.Redact)]
        Task<IEnumerable<ObvilixUserExecutionCount>> GetExecutionHistoryForAction([InputParameter("StartDate")] DateTime startDate, [InputParameter("EndDate")] DateTime endDate, [InputParameter("ActionID")] int actionId);

        /// <summary>
        /// The input name here is "SID" in capitals, unlike the "Sid" used elsewhere. The result
        /// holds per-action counts for that user, the reverse of the action above.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "GetExecutionSummaryForUser", HttpVerb = HttpVerb.Post, AuditLevel = AuditLevel.Redact)]
        Task<IEnumerable<ObvilixActionExecutionCount>> GetExecutionSummaryForUser([InputParameter("StartDate")] DateTime startDate, [InputParameter("EndDate")] DateTime endDate, [InputParameter("SID")] string sid);

        /// <summary>
        /// Looks up one execution by a job ID that is passed as a string, not as an int like the
        /// other IDs in this interface.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "GetExecutionHistoryForJobID", HttpVerb = HttpVerb.Post, AuditLevel = AuditLevel.Redact, HideFromBuilderAction = true)]
        Task<ObvilixActionExecution> GetExecutionHistoryForJobID([InputParameter("JobID")] string jobId);

        /// <summary>
        /// Synchronous: it returns IEnumerable directly rather than a Task, so an implementation
        /// produces its result without awaiting.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "GetProxyJobDetails", HttpVerb = HttpVerb.Post, AuditLevel = AuditLevel.Redact, HideFromBuilderAction = true)]
        IEnumerable<ObvilixProxyJobDto> GetProxyJobDetails([InputParameter("JobID")] string jobId);

        /// <summary>
        /// Lists proxies. The three proxy changes below each take an int "ProxyID", need the
        /// "ProxyAdministrator" permission, use Full auditing and return the affected ObvilixProxy.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "ListProxies", HttpVerb = HttpVerb.Get, HideFromBuilderAction = true, AuditLevel = AuditLevel.Redact)]
        Task<IEnumerable<ObvilixProxy>> ListProxies();

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "AuthorizeProxy", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full, RequiredPermission = "ProxyAdministrator")]
        Task<ObvilixProxy> AuthorizeProxy([InputParameter("ProxyID")] int id);

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "DeauthorizeProxy", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full, RequiredPermission = "ProxyAdministrator")]
        Task<ObvilixProxy> DeauthorizeProxy([InputParameter("ProxyID")] int id);

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "DeleteProxy", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full, RequiredPermission = "ProxyAdministrator")]
        Task<ObvilixProxy> DeleteProxy([InputParameter("ProxyID")] int id);

        /// <summary>
        /// Streams agents as IAsyncEnumerable, so a caller can consume items before the whole list
        /// has been produced.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "ListAgents", HttpVerb = HttpVerb.Get, HideFromBuilderAction = true, AuditLevel = AuditLevel.Redact)]
        IAsyncEnumerable<ObvilixAgent> ListAgents();

        /// <summary>
        /// The agent trio mirrors the proxy trio, with "AgentAdministrator" as the required
        /// permission and an int "AgentID" as input.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "AuthorizeAgent", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full, RequiredPermission = "AgentAdministrator")]
        Task<ObvilixAgent> AuthorizeAgent([InputParameter("AgentID")] int id);

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "DeauthorizeAgent", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full, RequiredPermission = "AgentAdministrator")]
        Task<ObvilixAgent> DeauthorizeAgent([InputParameter("AgentID")] int id);

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "DeleteAgent", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full, RequiredPermission = "AgentAdministrator")]
        Task<ObvilixAgent> DeleteAgent([InputParameter("AgentID")] int id);

        /// <summary>
        /// The threshold is a day count under "DaysInactive". The result is a stream of
        /// ObvilixAgent items rather than a single value, under the same permission as the other
        /// agent changes.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "DeleteInactiveAgents", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full, RequiredPermission = "AgentAdministrator")]
        IAsyncEnumerable<ObvilixAgent> DeleteInactiveAgents([InputParameter("DaysInactive")] int daysInactive);

        /// <summary>
        /// Gateways are listed either alone as DTOs in a Task, or grouped with their agents as a
        /// stream in the next action.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "ListAgentGateways", HttpVerb = HttpVerb.Get, HideFromBuilderAction = true, AuditLevel = AuditLevel.Redact)]
        Task<IEnumerable<ObvilixAgentGatewayDto>> ListAgentGateways();

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "ListAgentGatewaysWithAgents", HttpVerb = HttpVerb.Get, HideFromBuilderAction = true, AuditLevel = AuditLevel.Redact)]
        IAsyncEnumerable<ObvilixAgentGatewayAgentsDto> ListAgentGatewaysWithAgents();

        /// <summary>
        /// The gateway trio follows the same pattern under "AgentGatewayAdministrator", with an int
        /// "AgentGatewayID" as input.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "AuthorizeAgentGateway", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full, RequiredPermission = "AgentGatewayAdministrator")]
        Task<ObvilixAgentGatewayDto> AuthorizeAgentGateway([InputParameter("AgentGatewayID")] int id);

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "DeauthorizeAgentGateway", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full, RequiredPermission = "AgentGatewayAdministrator")]
        Task<ObvilixAgentGatewayDto> DeauthorizeAgentGateway([InputParameter("AgentGatewayID")] int id);

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "DeleteAgentGateway", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full, RequiredPermission = "AgentGatewayAdministrator")]
        Task<ObvilixAgentGatewayDto> DeleteAgentGateway([InputParameter("AgentGatewayID")] int id);

        /// <summary>
        /// Takes a LicenseManifest that wraps an ObvilixLicense and returns an ObvilixLicense.
        /// Adding, deleting and listing licenses all need "LicenseAdministrator"; GetLicenses is
        /// also declared with Post.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "AddLicense", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full, RequiredPermission = "LicenseAdministrator")]
        Task<ObvilixLicense> AddLicense([InputParameter("License")] LicenseManifest<ObvilixLicense> license);

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "DeleteLicense", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full, RequiredPermission = "LicenseAdministrator")]
        Task<ObvilixLicense> DeleteLicense([InputParameter("LicenseID")] int id);

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "GetLicenses", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true, AuditLevel = AuditLevel.Redact, RequiredPermission = "LicenseAdministrator")]
        Task<IEnumerable<ObvilixLicenseDto>> GetLicenses();

        /// <summary>
        /// ClearLicenseCache names no RequiredPermission, unlike the three license actions above
        /// it.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "ClearLicenseCache", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true)]
        Task ClearLicenseCache();

        /// <summary>
        /// Scopes are listed as ScopeFilterDto. The cache can be cleared for one int "ScopeID"
        /// here, or for every scope with ClearAllScopeCache, which takes no argument.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "ListScopes", HttpVerb = HttpVerb.Get, HideFromBuilderAction = true, AuditLevel = AuditLevel.Redact)]
        Task<IEnumerable<ScopeFilterDto>> ListScopes();

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "ClearScopeCache", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true)]
        Task ClearScopeCache([InputParameter("ScopeID")] int id);

        /// <summary>
        /// The only input is the text of a notification, passed as "NotificationText".
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "ClearConfigIssues", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true)]
        Task ClearConfigIssues([InputParameter("NotificationText")] string notificationText);

        /// <summary>
        /// The license type is passed by position here, without the RequiredLicenseType: label. In
        /// C# that is the same constructor argument, so the meaning does not change.
        /// </summary>
        [ServerAction(LicenseType.Automation, Name = "RepopulateAllScopes", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true)]
        Task RepopulateAllScopes();

        /// <summary>
        /// Creating a route needs "RouteAdministrator", and creating a scope needs
        /// "ScopeAdministrator".
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "CreateRoute", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full, RequiredPermission = "RouteAdministrator")]
        Task CreateRoute([InputParameter("Route")] RouteDto route);

        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "CreateScope", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full, RequiredPermission = "ScopeAdministrator")]
        Task CreateScope([InputParameter("Scope")] ScopeFilterDto scopeFilter);

        /// <summary>
        /// Takes a scope and a route together in one call, yet it names only "ScopeAdministrator"
        /// as its required permission.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "CreateScopedRoute", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full, RequiredPermission = "ScopeAdministrator")]
        Task CreateScopedRoute([InputParameter("Scope")] ScopeFilterDto scopeFilter, [InputParameter("Route")] RouteDto route);

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "ClearAllScopeCache", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true)]
        Task ClearAllScopeCache();

        /// <summary>
        /// Deletes by int ID and returns the ScopeFilterDto in its result.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "DeleteScope", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full, RequiredPermission = "ScopeAdministrator")]
        Task<ScopeFilterDto> DeleteScope([InputParameter("ScopeID")] int id);

        /// <summary>
        /// ListRoutes needs the Automation license, while the route-changing actions around it need
        /// none.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "ListRoutes", HttpVerb = HttpVerb.Get, HideFromBuilderAction = true, AuditLevel = AuditLevel.Redact)]
        Task<IEnumerable<RouteDto>> ListRoutes();

        /// <summary>
        /// The whole route list is passed in one call as a List of RouteDto.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "SaveRoutes", HttpVerb = HttpVerb.Post, HideFromBuilderAction = true, AuditLevel = AuditLevel.Full, RequiredPermission = "RouteAdministrator")]
        Task SaveRoutes([InputParameter("Routes")] List<RouteDto> routes);

        /// <summary>
        /// SqlServer, SQLDatabase and ProxyCertificate default to empty strings, so a caller that
        /// leaves them out passes "" rather than null. The C# parameter SqlDatabase is capitalised,
        /// and its input name is "SQLDatabase".
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "CreateMemcmServiceConnection", HideFromBuilderAction = true)]
        Task CreateMemcmServiceConnection(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode,
            [InputParameter("Confirmed")] bool confirmed,
            [InputParameter("SqlServer")] string sqlServer = "",
            [InputParameter("SQLDatabase")] string SqlDatabase = "",
            [InputParameter("ProxyCertificate")] string proxyCertificate = ""
        );

        /// <summary>
        /// Listing, reading, deleting and updating a MEMCM connection each address it by the int
        /// "ServiceConnectionID".
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "ListMemcmServiceConnections", HideFromBuilderAction = true, HttpVerb = HttpVerb.Get)]
        Task<IEnumerable<MemcmServiceConnectionDto>> ListMemcmServiceConnections();

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "GetMemcmServiceConnection", HideFromBuilderAction = true, HttpVerb = HttpVerb.Get)]
        Task<MemcmServiceConnectionDto> GetMemcmServiceConnection([InputParameter("ServiceConnectionID")] int id);

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "DeleteMemcmServiceConnection", HideFromBuilderAction = true)]
        Task DeleteMemcmServiceConnection([InputParameter("ServiceConnectionID")] int id);

        /// <summary>
        /// Repeats every create input after a leading ID, with the same empty-string defaults.
        /// Omitting an optional argument therefore sends "", not the value that is already stored.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "UpdateMemcmServiceConnection", HideFromBuilderAction = true, HttpVerb = HttpVerb.Put)]
        Task UpdateMemcmServiceConnection(
            [InputParameter("ServiceConnectionID")] int ServiceConnectionID,
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode,
            [InputParameter("Confirmed")] bool confirmed,
            [InputParameter("SqlServer")] string sqlServer = "",
            [InputParameter("SQLDatabase")] string SqlDatabase = "",
            [InputParameter("ProxyCertificate")] string proxyCertificate = ""
        );

        /// <summary>
        /// An Active Directory connection needs only a domain and the Confirmed flag; the proxy
        /// certificate is optional and defaults to "".
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "CreateActiveDirectoryServiceConnection", HideFromBuilderAction = true)]
        Task CreateActiveDirectoryServiceConnection(
            [InputParameter("Domain")] string domain,
            [InputParameter("Confirmed")] bool confirmed,
            [InputParameter("ProxyCertificate")] string proxyCertificate = ""
        );

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "ListActiveDirectoryServiceConnections", HideFromBuilderAction = true, HttpVerb = HttpVerb.Get)]
        Task<IEnumerable<ActiveDirectoryServiceConnectionDto>> ListActiveDirectoryServiceConnections();

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "GetActiveDirectoryServiceConnection", HideFromBuilderAction = true, HttpVerb = HttpVerb.Get)]
        Task<ActiveDirectoryServiceConnectionDto> GetActiveDirectoryServiceConnection([InputParameter("ServiceConnectionID")] int id);

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "DeleteActiveDirectoryServiceConnection", HideFromBuilderAction = true)]
        Task DeleteActiveDirectoryServiceConnection([InputParameter("ServiceConnectionID")] int id);

        /// <summary>
        /// Update takes the ID first, followed by the same inputs as create.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "UpdateActiveDirectoryServiceConnection", HideFromBuilderAction = true, HttpVerb = HttpVerb.Put)]
        Task UpdateActiveDirectoryServiceConnection(
            [InputParameter("ServiceConnectionID")] int id,
            [InputParameter("Domain")] string domain,
            [InputParameter("Confirmed")] bool confirmed,
            [InputParameter("ProxyCertificate")] string proxyCertificate = ""
        );

        /// <summary>
        /// The only create action here that returns the new connection as a DTO; the other creates
        /// return a bare Task. The ClientSecret input is marked Sensitive.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "CreateAzureActiveDirectoryServiceConnection", HideFromBuilderAction = true)]
        Task<AzureActiveDirectoryServiceConnectionDto> CreateAzureActiveDirectoryServiceConnection(
            [InputParameter("Name")] string name,
            [InputParameter("TenantID")] string tenantId,
            [InputParameter("ClientID")] string clientId,
            [InputParameter("ClientSecret"), Sensitive] string clientSecret,
            [InputParameter("Confirmed")] bool confirmed,
            [InputParameter("ProxyCertificate")] string proxyCertificate = ""
        );

        /// <summary>
        /// Takes every field again, ClientSecret included, along with the ID.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "UpdateAzureActiveDirectoryServiceConnection", HideFromBuilderAction = true, HttpVerb = HttpVerb.Put)]
        Task UpdateAzureActiveDirectoryServiceConnection(
            [InputParameter("ServiceConnectionID")] int id,
            [InputParameter("Name")] string name,
            [InputParameter("TenantID")] string tenantId,
            [InputParameter("ClientID")] string clientId,
            [InputParameter("ClientSecret")] string clientSecret,
            [InputParameter("Confirmed")] bool confirmed,
            [InputParameter("ProxyCertificate")] string proxyCertificate = ""
        );

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "ListAzureActiveDirectoryServiceConnections", HideFromBuilderAction = true, HttpVerb = HttpVerb.Get)]
        Task<IEnumerable<AzureActiveDirectoryServiceConnectionDto>> ListAzureActiveDirectoryServiceConnections();

        /// <summary>
        /// Declared with the Delete verb, while the MEMCM, Active Directory and MBAM delete actions
        /// set no verb.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "DeleteAzureActiveDirectoryServiceConnection", HttpVerb = HttpVerb.Delete, HideFromBuilderAction = true)]
        Task DeleteAzureActiveDirectoryServiceConnection([InputParameter("ServiceConnectionID")] int id);

        /// <summary>
        /// SqlServer has no default here, unlike the MEMCM create, so callers must pass it; only
        /// ProxyCertificate is optional.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "CreateMbamServiceConnection", HideFromBuilderAction = true)]
        Task CreateMbamServiceConnection(
            [InputParameter("MbamAdministrationUri")] string MbamAdministrationUri,
            [InputParameter("MbamRecoveryAndHardwareDatabase")] string MbamRecoveryAndHardwareDatabase,
            [InputParameter("MbamComplianceStatusDatabase")] string MbamComplianceStatusDatabase,
            [InputParameter("SqlServer")] string sqlServer,
            [InputParameter("Confirmed")] bool confirmed,
            [InputParameter("ProxyCertificate")] string proxyCertificate = ""
        );

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "ListMbamServiceConnections", HideFromBuilderAction = true, HttpVerb = HttpVerb.Get)]
        Task<IEnumerable<MbamServiceConnectionDto>> ListMbamServiceConnections();

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "GetMbamServiceConnection", HideFromBuilderAction = true, HttpVerb = HttpVerb.Get)]
        Task<MbamServiceConnectionDto> GetMbamServiceConnection([InputParameter("ServiceConnectionID")] int id);

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "DeleteMbamServiceConnection", HideFromBuilderAction = true)]
        Task DeleteMbamServiceConnection([InputParameter("ServiceConnectionID")] int id);

        /// <summary>
        /// Mirrors the create inputs after a leading ID, whose C# parameter name is all lowercase
        /// while its input name is "ServiceConnectionID".
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "UpdateMbamServiceConnection", HideFromBuilderAction = true, HttpVerb = HttpVerb.Put)]
        Task UpdateMbamServiceConnection(
            [InputParameter("ServiceConnectionID")] int serviceconnectionid,
            [InputParameter("MbamAdministrationUri")] string MbamAdministrationUri,
            [InputParameter("MbamRecoveryAndHardwareDatabase")] string MbamRecoveryAndHardwareDatabase,
            [InputParameter("MbamComplianceStatusDatabase")] string MbamComplianceStatusDatabase,
            [InputParameter("SqlServer")] string sqlServer,
            [InputParameter("Confirmed")] bool confirmed,
            [InputParameter("ProxyCertificate")] string proxyCertificate = ""
        );

        /// <summary>
        /// Has no inputs and no result. Its content is the permission requirement, named the same
        /// as the action, together with the Head verb.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.NoLicense, Name = "RootViewAdministrator",
            RequiredPermission = "RootViewAdministrator", HideFromBuilderAction = true, HttpVerb = HttpVerb.Head)]
        void RootViewAdministrator();

        /// <summary>
        /// Synchronous and takes no input: it returns the ConfigurationIssue items directly rather
        /// than a Task.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "GetGlobalConfigurationIssues", HideFromBuilderAction = true, HttpVerb = HttpVerb.Get, AuditLevel = AuditLevel.Redact)]
        IEnumerable<ConfigurationIssue> GetGlobalConfigurationIssues();

        /// <summary>
        /// Declared void with the Head verb, so it returns nothing to the caller.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "GetObvilixManagementServerLogs", HideFromBuilderAction = true, HttpVerb = HttpVerb.Head)]
        void GetObvilixManagementServerLogs();

        /// <summary>
        /// Every discovery sync action needs the Enterprise license. The FinalOnly variants drop
        /// the underscore in their action names, while the HierarchyOnly name below keeps it.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Enterprise, Name = "StartMemcmDiscoverySync", HideFromBuilderAction = true, HttpVerb = HttpVerb.Post)]
        Task StartMemcmDiscoverySync([InputParameter("ServiceConnectionID")] int ServiceConnectionID);

        [ServerAction(RequiredLicenseType: LicenseType.Enterprise, Name = "StartMemcmDiscoverySyncFinalOnly", HideFromBuilderAction = true, HttpVerb = HttpVerb.Head)]
        Task StartMemcmDiscoverySync_FinalOnly([InputParameter("ServiceConnectionID")] int ServiceConnectionID);

        [ServerAction(RequiredLicenseType: LicenseType.Enterprise, Name = "StartActiveDirectoryDiscoverySync", HideFromBuilderAction = true, HttpVerb = HttpVerb.Post)]
        Task StartActiveDirectoryDiscoverySync([InputParameter("ServiceConnectionID")] int ServiceConnectionID);

        [ServerAction(RequiredLicenseType: LicenseType.Enterprise, Name = "StartActiveDirectoryDiscoverySyncFinalOnly", HideFromBuilderAction = true, HttpVerb = HttpVerb.Head)]
        Task StartActiveDirectoryDiscoverySync_FinalOnly([InputParameter("ServiceConnectionID")] int ServiceConnectionID);

        [ServerAction(RequiredLicenseType: LicenseType.Enterprise, Name = "StartActiveDirectoryDiscoverySync_HierarchyOnly", HideFromBuilderAction = true, HttpVerb = HttpVerb.Head)]
        Task StartActiveDirectoryDiscoverySync_HierarchyOnly([InputParameter("ServiceConnectionID")] int ServiceConnectionID);

        /// <summary>
        /// Takes no input and returns DiscoverySyncAuditDto items, in contrast to the start actions
        /// above, which each take a connection ID.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Enterprise, Name = "CheckDiscoverySyncStatus", HideFromBuilderAction = true, HttpVerb = HttpVerb.Head)]
        Task<IEnumerable<DiscoverySyncAuditDto>> CheckDiscoverySyncStatus();

        /// <summary>
        /// Returns a System.Version and needs the Enterprise license.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Enterprise, Name = "GetServerVersion", HideFromBuilderAction = true, HttpVerb = HttpVerb.Head)]
        Task<Version> GetServerVersion();

        /// <summary>
        /// Points at another connection through the int "AzureConnectionID". The interval is
        /// unsigned, so a negative value cannot be passed; its unit is not given here.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "CreateCopilotGatewayServiceConnection", HideFromBuilderAction = true)]
        Task CreateCopilotGatewayServiceConnection(
            [InputParameter("AzureConnectionID")] int azureConnectionID,
            [InputParameter("Interval")] uint interval,
            [InputParameter("Confirmed")] bool confirmed
            );

        /// <summary>
        /// The method name carries an extra "m" that the action name
        /// "ListCopilotGatewayServiceConnections" does not.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "ListCopilotGatewayServiceConnections", HideFromBuilderAction = true, HttpVerb = HttpVerb.Get)]
        Task<IEnumerable<CopilotGatewayServiceConnectionDto>> ListCopilotGatewaymServiceConnections();

        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "DeleteCopilotGatewayServiceConnection", HideFromBuilderAction = true, HttpVerb = HttpVerb.Delete)]
        Task DeleteCopilotGatewayServiceConnection([InputParameter("ServiceConnectionID")] int id);

        /// <summary>
        /// Update repeats the create inputs after the "ServiceConnectionID".
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "UpdateCopilotGatewayServiceConnection", HideFromBuilderAction = true, HttpVerb = HttpVerb.Put)]
        Task UpdateCopilotGatewayServiceConnection(
            [InputParameter("ServiceConnectionID")] int id,
            [InputParameter("AzureConnectionID")] int azureConnectionID,
            [InputParameter("Interval")] uint interval,
            [InputParameter("Confirmed")] bool confirmed
            );

        /// <summary>
        /// Takes no input, so it does not name which connection it tests.
        /// </summary>
        [ServerAction(RequiredLicenseType: LicenseType.Automation, Name = "TestCopilotGatewayServiceConnection", HideFromBuilderAction = true)]
        Task TestCopilotGatewayServiceConnection();

        /// <summary>
        /// Takes no input and returns nothing. It skips the permission check and is declared with
        /// AllowDirectExecution set to false.
        /// </summary>
        [ServerAction(LicenseType.Automation, Name = "UnknownAction", HideFromBuilderAction = true, SkipPermissionsCheck = true, AllowDirectExecution = false)]
        void UnknownAction();
        /// <summary>
        /// Every SMTP action sets AllowDirectExecution to false. The password is a separate input
        /// marked Sensitive rather than a field of the DTO.
        /// </summary>
        [ServerAction(LicenseType.Automation, Name = "CreateSmtpServiceConnection", HideFromBuilderAction = true, AllowDirectExecution = false, HttpVerb = HttpVerb.Post)]
        Task CreateSmtpServiceConnection([InputParameter("ServiceConnectionDto")] SmtpServiceConnectionDto smtpServiceConnection, [InputParameter("Password"), Sensitive] string password);

        [ServerAction(LicenseType.Automation, Name = "ListSmtpServiceConnections", HideFromBuilderAction = true, AllowDirectExecution = false, HttpVerb = HttpVerb.Get)]
        Task<IEnumerable<SmtpServiceConnectionDto>> ListSmtpServiceConnections();

        /// <summary>
        /// Looks up a connection by server name and returns SmtpServiceConnectionPwdResponse, a
        /// different type from the DTOs returned by ListSmtpServiceConnections.
        /// </summary>
        [ServerAction(LicenseType.Automation, Name = "GetSmtpServiceConnectionByServerName", HideFromBuilderAction = true, AllowDirectExecution = false, HttpVerb = HttpVerb.Get)]
        Task<SmtpServiceConnectionPwdResponse> GetSmtpServiceConnectionByServerName(string serverName);


        /// <summary>
        /// Deletes by int ID with the Delete verb.
        /// </summary>
        [ServerAction(LicenseType.Automation, Name = "DeleteSmtpServiceConnection", HideFromBuilderAction = true, AllowDirectExecution = false, HttpVerb = HttpVerb.Delete)]
        Task DeleteSmtpServiceConnection([InputParameter("ServiceConnectionID")] int serviceConnectionId);

        /// <summary>
        /// Like create, it takes the DTO plus a Sensitive password, and it has no separate
        /// "ServiceConnectionID" input, unlike the other update actions in this interface.
        /// </summary>
        [ServerAction(LicenseType.Automation, Name = "UpdateSmtpServiceConnection", HideFromBuilderAction = true, AllowDirectExecution = false, HttpVerb = HttpVerb.Put)]
        Task UpdateSmtpServiceConnection([InputParameter("ServiceConnectionDto")] SmtpServiceConnectionDto smtpServiceConnection, [InputParameter("Password"), Sensitive] string password);
    }
}
