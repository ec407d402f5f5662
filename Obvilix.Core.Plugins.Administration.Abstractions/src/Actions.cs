/*
 * Holds string constants that name administrative actions, grouped by area: users and roles,
 * permissions, plugin settings, licenses, enrollment, execution history, scopes, routes, root
 * views, proxies, agents, agent gateways, configuration issues, logs, service connections,
 * discovery sync, server version and SMTP. The class has no state and no methods. Code that needs
 * an action name reads it from here instead of repeating the literal. All values are distinct, and
 * nearly every value equals its field's identifier, so the strings can serve as dictionary or
 * switch keys without collisions.
 */
using System;

namespace Obvilix.Core.Plugins.Administration.Abstractions
{
    /// <summary>
    /// Each member is const, so its value is copied into any compiled code that references it. If a
    /// string changes here, other assemblies see the new value only after they are rebuilt against
    /// this one.
    /// </summary>
    public static class Actions
    {
        /// <summary>
        /// The entries in this first part spell out their value as a literal that matches the field
        /// name. Keeping the name and the value in step is done by hand, unlike the nameof entries
        /// further down.
        /// </summary>
        public const string GetUsers = "GetUsers";
        public const string DeleteUser = "DeleteUser";
        public const string AddUser = "AddUser";
        public const string AddUserByUserName = "AddUserByUserName";

        public const string AddUserToRole = "AddUserToRole";
        public const string RemoveUserFromRole = "RemoveUserFromRole";
        public const string SaveRolesForUser = "SaveRolesForUser";
        public const string UpdateUserRolesAndScopes = "UpdateUserRolesAndScopes";
        /// <summary>
        /// The lowercase "for" is part of the value. Default C# string equality is ordinal and
        /// case-sensitive, so a caller that sends "GetPermissionsForUser" would not equal this
        /// constant.
        /// </summary>
        public const string GetPermissionsforUser = "GetPermissionsforUser";
        public const string GetPermissionDetailsforUser = "GetPermissionDetailsforUser";
        public const string GetRolesForUser = "GetRolesForUser";
        public const string GetRoles = "GetRoles";
        public const string GetUserAndRoles = "GetUserAndRoles";

        public const string DeleteRole = "DeleteRole";
        public const string DeleteRoute = "DeleteRoute";
        public const string AddRole = "AddRole";
        public const string RenameRole = "RenameRole";
        public const string AddPermissionToRole = "AddPermissionToRole";
        public const string RemovePermissionFromRole = "RemovePermissionFromRole";
        public const string SetRolePermissions = "SetRolePermissions";
        public const string GetPermissionsForRole = "GetPermissionsForRole";

        public const string GetAllPermissions = "GetAllPermissions";
        public const string GetAuditLogDetails = "GetAuditLogDetails";

        // Plugin Manager commands
        public const string GetPluginsWithSettings = "GetPluginsWithSettings";
        /// <summary>
        /// These plugin-setting names are plain literals like the block above. Editing the text
        /// changes what callers send and compare, without any compiler check that both sides agree.
        /// </summary>
        public const string GetSettingsForPlugin = "GetSettingsForPlugin";
        public const string GetAllSettings = "GetAllSettings";
        public const string ChangeSetting = "ChangeSetting";

        //License Reader
        public const string GetLicenses = "GetLicenses";
        public const string ClearLicenseCache = "ClearLicenseCache";
        public const string ManageLicenses = "ManageLicenses";

        // Enrollment commands
        public const string GetEnrollmentSettings = "GetEnrollmentSettings";
        public const string ChangeEnrollmentSettings = "ChangeEnrollmentSettings";

        // Settings
        public const string FindGroupsToAdd = "FindGroupsToAdd";
        public const string FindUsersToAdd = "FindUsersToAdd";



        public const string GetExecutionHistory = "GetExecutionHistory";
        public const string GetExecutionSummary = "GetExecutionSummary";
        public const string GetExecutionSummaryForUser = "GetExecutionSummaryForUser";
        public const string GetExecutionSummaryForAction = "GetExecutionSummaryForAction";
        public const string GetExecutionHistoryForJobID = "GetExecutionHistoryForJobID";
        public const string GetProxyJobDetails = "GetProxyJobDetails";

        // Scope Management Actions
        public const string ScopeAdministrator = nameof(ScopeAdministrator);
        /// <summary>
        /// From this group on, values come from nameof, which yields the identifier as a
        /// compile-time string. Renaming a field therefore also changes its value. For example,
        /// renaming ListScopes to GetScopes makes the value "GetScopes" for every consumer that is
        /// rebuilt.
        /// </summary>
        public const string ListScopes = nameof(ListScopes);
        public const string CreateRoute = nameof(CreateRoute);
        public const string CreateScope = nameof(CreateScope);
        public const string CreateScopedRoute = nameof(CreateScopedRoute);
        public const string DeleteScope = nameof(DeleteScope);
        public const string ClearScopeCache = nameof(ClearScopeCache);
        public const string RepopulateAllScopes = nameof(RepopulateAllScopes);
        public const string ClearAllScopeCache = nameof(ClearAllScopeCache);

        // Route Management Actions
        public const string RouteAdministrator = nameof(RouteAdministrator);
        /// <summary>
        /// Each management group starts with an entry ending in Administrator, followed by its
        /// specific actions. That entry is an ordinary string with no link to the others in code,
        /// so any grouping is left to whoever reads these values.
        /// </summary>
        public const string ListRoutes = nameof(ListRoutes);
        public const string SaveRoutes = nameof(SaveRoutes);
        public const string GetRootViews = nameof(GetRootViews);

        // Root View Management Actions
        public const string RootViewAdministrator = nameof(RootViewAdministrator);
        public const string CreateRootView = nameof(CreateRootView);
        public const string EditRootView = nameof(EditRootView);
        public const string DeleteRootView = nameof(DeleteRootView);


        // Proxy Management Actions
        public const string ProxyAdministrator = nameof(ProxyAdministrator);
        public const string AuthorizeProxy = nameof(AuthorizeProxy);
        public const string DeauthorizeProxy = nameof(DeauthorizeProxy);
        public const string DeleteProxy = nameof(DeleteProxy);
        public const string ListProxies = nameof(ListProxies);


        // Agent Management Actions
        public const string AgentAdministrator = nameof(AgentAdministrator);
        public const string ListAgents = nameof(ListAgents);
        public const string AuthorizeAgent = nameof(AuthorizeAgent);
        public const string DeauthorizeAgent = nameof(DeauthorizeAgent);
        public const string DeleteAgent = nameof(DeleteAgent);
        public const string DeleteInactiveAgents = nameof(DeleteInactiveAgents);

        // AgentGateway Management Actions
        public const string AgentGatewayAdministrator = nameof(AgentGatewayAdministrator);
        public const string ListAgentGateways = nameof(ListAgentGateways);
        public const string ListAgentGatewaysWithAgents = nameof(ListAgentGatewaysWithAgents);
        public const string AuthorizeAgentGateway = nameof(AuthorizeAgentGateway);
        public const string DeauthorizeAgentGateway = nameof(DeauthorizeAgentGateway);
        public const string DeleteAgentGateway = nameof(DeleteAgentGateway);

        // License Management Actions
        public const string LicenseAdministrator = nameof(LicenseAdministrator);
        public const string AddLicense = nameof(AddLicense);
        public const string DeleteLicense = nameof(DeleteLicense);


        // Config Management Actions
        public const string GetGlobalConfigurationIssues = nameof(GetGlobalConfigurationIssues);
        public const string ClearConfigIssues = nameof(ClearConfigIssues);
        public const string GetPublicConfigurationIssues = nameof(GetPublicConfigurationIssues);


        // Logging
        public const string GetObvilixManagementServerLogs = nameof(GetObvilixManagementServerLogs);


        // Service Connection Settings
        public const string CreateMemcmServiceConnection = nameof(CreateMemcmServiceConnection);
        public const string ListMemcmServiceConnections = nameof(ListMemcmServiceConnections);
        public const string GetMemcmServiceConnection = nameof(GetMemcmServiceConnection);
        public const string DeleteMemcmServiceConnection = nameof(DeleteMemcmServiceConnection);
        public const string UpdateMemcmServiceConnection = nameof(UpdateMemcmServiceConnection);


        /// <summary>
        /// The Active Directory connection group has the same Create, List, Get, Delete and Update
        /// shape as the Memcm group above. Because of nameof, the values differ only in the
        /// connection-type word inside each identifier.
        /// </summary>
        public const string CreateActiveDirectoryServiceConnection = nameof(CreateActiveDirectoryServiceConnection);
        public const string ListActiveDirectoryServiceConnections = nameof(ListActiveDirectoryServiceConnections);
        public const string GetActiveDirectoryServiceConnection = nameof(GetActiveDirectoryServiceConnection);
        public const string DeleteActiveDirectoryServiceConnection = nameof(DeleteActiveDirectoryServiceConnection);
        public const string UpdateActiveDirectoryServiceConnection = nameof(UpdateActiveDirectoryServiceConnection);


        public const string CreateAzureActiveDirectoryServiceConnection = nameof(CreateAzureActiveDirectoryServiceConnection);
        public const string UpdateAzureActiveDirectoryServiceConnection = nameof(UpdateAzureActiveDirectoryServiceConnection);
        public const string ListAzureActiveDirectoryServiceConnections = nameof(ListAzureActiveDirectoryServiceConnections);
        public const string DeleteAzureActiveDirectoryServiceConnection = nameof(DeleteAzureActiveDirectoryServiceConnection);

        public const string CreateMbamServiceConnection = nameof(CreateMbamServiceConnection);
        public const string ListMbamServiceConnections = nameof(ListMbamServiceConnections);
        public const string GetMbamServiceConnection = nameof(GetMbamServiceConnection);
        public const string DeleteMbamServiceConnection = nameof(DeleteMbamServiceConnection);
        public const string UpdateMbamServiceConnection = nameof(UpdateMbamServiceConnection);

        // Sync commands
        public const string StartMemcmDiscoverySync = nameof(StartMemcmDiscoverySync);
        public const string StartActiveDirectoryDiscoverySync = nameof(StartActiveDirectoryDiscoverySync);
        public const string StartMemcmDiscoverySyncFinalOnly = nameof(StartMemcmDiscoverySyncFinalOnly);
        public const string StartActiveDirectoryDiscoverySyncFinalOnly = nameof(StartActiveDirectoryDiscoverySyncFinalOnly);
        /// <summary>
        /// nameof keeps the underscore, so the value is exactly
        /// "StartActiveDirectoryDiscoverySync_HierarchyOnly". A caller that builds the name by
        /// joining words without the underscore would not match.
        /// </summary>
        public const string StartActiveDirectoryDiscoverySync_HierarchyOnly = nameof(StartActiveDirectoryDiscoverySync_HierarchyOnly);
        /// <summary>
        /// The four Start variants above each produce a distinct value. This status action is
        /// separate, so starting a sync and polling it use different names.
        /// </summary>
        public const string CheckDiscoverySyncStatus = nameof(CheckDiscoverySyncStatus);

        // Copilot Gateway
        public const string CreateCopilotGatewayServiceConnection = nameof(CreateCopilotGatewayServiceConnection);
        public const string ListCopilotGatewaymServiceConnections = "ListCopilotGatewayServiceConnections";
        public const string GetCopilotGatewayServiceConnection = nameof(GetCopilotGatewayServiceConnection);
        public const string DeleteCopilotGatewayServiceConnection = nameof(DeleteCopilotGatewayServiceConnection);
        public const string UpdateCopilotGatewayServiceConnection = nameof(UpdateCopilotGatewayServiceConnection);

        // Server Version Retrieval
        public const string GetServerVersion = nameof(GetServerVersion);

        /// <summary>
        /// This is a written-out literal placed between nameof groups. Its value stays
        /// "UnknownAction" even if the field is renamed, unlike its neighbours.
        /// </summary>
        public const string UnknownAction = "UnknownAction";


        // SMTP Service Connection
        public const string CreateSmtpServiceConnection = nameof(CreateSmtpServiceConnection);
        public const string ListSmtpServiceConnections = nameof(ListSmtpServiceConnections);
        public const string DeleteSmtpServiceConnection = nameof(DeleteSmtpServiceConnection);
        public const string UpdateSmtpServiceConnection = nameof(UpdateSmtpServiceConnection);
        public const string GetSmtpServiceConnectionByServerName = nameof(GetSmtpServiceConnectionByServerName);

        /// <summary>
        /// This sits apart from the Copilot Gateway group above, but it follows the same nameof
        /// pattern. Its position in the class has no effect on its value.
        /// </summary>
        public const string TestCopilotGatewayServiceConnection = nameof(TestCopilotGatewayServiceConnection);



    }
}
