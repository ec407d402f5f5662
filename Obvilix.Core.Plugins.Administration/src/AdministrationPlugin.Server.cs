using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Administration.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.Core.Plugins.Base.Exceptions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

#nullable disable

namespace Obvilix.Core.Plugins.Administration
{
    /// <summary>
    /// The administration actions that no local caller (agent, console) runs: users, roles and permissions, scopes and
    /// routes, proxies, agents and gateways, licences, execution history, discovery sync, enrolment and the service
    /// connections kept by the management server. The Obvilix management server serves them; run here (in the agent
    /// or the self-hosted console) they end in an <see cref="ActionUnsupportedException"/>.
    /// </summary>
    public partial class AdministrationPlugin
    {
        private static ActionUnsupportedException ServedByManagementServer(string action)
        {
            return new ActionUnsupportedException($"The Administration action {action} is served by the Obvilix management server, not by this host.");
        }

        public Task<IEnumerable<ObvilixUser>> GetUsers() => throw ServedByManagementServer(nameof(GetUsers));
        public Task<ObvilixUser> DeleteUser(string sid) => throw ServedByManagementServer(nameof(DeleteUser));
        public Task AddUser(string sid, string displayName, bool isGroup) => throw ServedByManagementServer(nameof(AddUser));
        public Task AddUserToRole(string sid, string role) => throw ServedByManagementServer(nameof(AddUserToRole));
        public Task SaveRolesForUser(string sid, List<UserRoleDto> roles) => throw ServedByManagementServer(nameof(SaveRolesForUser));
        public Task UpdateUserRolesAndScopes(UpdateUserDto userUpdateDto) => throw ServedByManagementServer(nameof(UpdateUserRolesAndScopes));
        public Task RemoveUserFromRole(string sid, string role) => throw ServedByManagementServer(nameof(RemoveUserFromRole));
        public Task<IEnumerable<Obvilix.Core.DataStructures.IUserPermission>> GetPermissionsForUser(string sid) => throw ServedByManagementServer(nameof(GetPermissionsForUser));
        public Task<ObvilixUserPermissions> GetPermissionDetailsForUser(string sid) => throw ServedByManagementServer(nameof(GetPermissionDetailsForUser));
        public Task<IEnumerable<UserRoleDto>> GetRolesForUser(string sid) => throw ServedByManagementServer(nameof(GetRolesForUser));
        public Task<IEnumerable<RoleDto>> GetRoles() => throw ServedByManagementServer(nameof(GetRoles));
        public Task<UserDto> GetUserAndRoles(string sid) => throw ServedByManagementServer(nameof(GetUserAndRoles));
        public Task DeleteRole(string role) => throw ServedByManagementServer(nameof(DeleteRole));
        public Task DeleteRoute(int routeId) => throw ServedByManagementServer(nameof(DeleteRoute));
        public Task AddRole(string role) => throw ServedByManagementServer(nameof(AddRole));
        public Task RenameRole(string oldName, string newName) => throw ServedByManagementServer(nameof(RenameRole));
        public Task AddPermissionToRole(string plugin, string permission, string role) => throw ServedByManagementServer(nameof(AddPermissionToRole));
        public Task RemovePermissionFromRole(string plugin, string permission, string role) => throw ServedByManagementServer(nameof(RemovePermissionFromRole));
        public Task SetRolePermissions(string role, List<ObvilixPermission> permissions) => throw ServedByManagementServer(nameof(SetRolePermissions));
        public Task<IEnumerable<Obvilix.Core.DataStructures.IUserPermission>> GetPermissionsForRole(string role) => throw ServedByManagementServer(nameof(GetPermissionsForRole));
        public Task<IEnumerable<Obvilix.Core.DataStructures.IUserPermission>> GetAllPermissions() => throw ServedByManagementServer(nameof(GetAllPermissions));
        public Task<ObvilixManagementServerEnrollmentSettings> GetEnrollmentSettings() => throw ServedByManagementServer(nameof(GetEnrollmentSettings));
        public Task ChangeEnrollmentSettings(ObvilixManagementServerEnrollmentSettings settings) => throw ServedByManagementServer(nameof(ChangeEnrollmentSettings));
        public Task<IEnumerable<ObvilixActionExecution>> GetExecutionHistory(DateTime startDate, DateTime endDate) => throw ServedByManagementServer(nameof(GetExecutionHistory));
        public Task<ObvilixActionExecutionSummary> GetExecutionSummary(DateTime startDate, DateTime endDate) => throw ServedByManagementServer(nameof(GetExecutionSummary));
        public Task<IEnumerable<ObvilixUserExecutionCount>> GetExecutionHistoryForAction(DateTime startDate, DateTime endDate, int actionId) => throw ServedByManagementServer(nameof(GetExecutionHistoryForAction));
        public Task<IEnumerable<ObvilixActionExecutionCount>> GetExecutionSummaryForUser(DateTime startDate, DateTime endDate, string sid) => throw ServedByManagementServer(nameof(GetExecutionSummaryForUser));
        public Task<ObvilixActionExecution> GetExecutionHistoryForJobID(string jobId) => throw ServedByManagementServer(nameof(GetExecutionHistoryForJobID));
        public IEnumerable<ObvilixProxyJobDto> GetProxyJobDetails(string jobId) => throw ServedByManagementServer(nameof(GetProxyJobDetails));
        public Task<IEnumerable<ObvilixProxy>> ListProxies() => throw ServedByManagementServer(nameof(ListProxies));
        public Task<ObvilixProxy> AuthorizeProxy(int id) => throw ServedByManagementServer(nameof(AuthorizeProxy));
        public Task<ObvilixProxy> DeauthorizeProxy(int id) => throw ServedByManagementServer(nameof(DeauthorizeProxy));
        public Task<ObvilixProxy> DeleteProxy(int id) => throw ServedByManagementServer(nameof(DeleteProxy));
        public IAsyncEnumerable<ObvilixAgent> ListAgents() => throw ServedByManagementServer(nameof(ListAgents));
        public Task<ObvilixAgent> AuthorizeAgent(int id) => throw ServedByManagementServer(nameof(AuthorizeAgent));
        public Task<ObvilixAgent> DeauthorizeAgent(int id) => throw ServedByManagementServer(nameof(DeauthorizeAgent));
        public Task<ObvilixAgent> DeleteAgent(int id) => throw ServedByManagementServer(nameof(DeleteAgent));
        public IAsyncEnumerable<ObvilixAgent> DeleteInactiveAgents(int daysInactive) => throw ServedByManagementServer(nameof(DeleteInactiveAgents));
        public Task<IEnumerable<ObvilixAgentGatewayDto>> ListAgentGateways() => throw ServedByManagementServer(nameof(ListAgentGateways));
        public IAsyncEnumerable<ObvilixAgentGatewayAgentsDto> ListAgentGatewaysWithAgents() => throw ServedByManagementServer(nameof(ListAgentGatewaysWithAgents));
        public Task<ObvilixAgentGatewayDto> AuthorizeAgentGateway(int id) => throw ServedByManagementServer(nameof(AuthorizeAgentGateway));
        public Task<ObvilixAgentGatewayDto> DeauthorizeAgentGateway(int id) => throw ServedByManagementServer(nameof(DeauthorizeAgentGateway));
        public Task<ObvilixAgentGatewayDto> DeleteAgentGateway(int id) => throw ServedByManagementServer(nameof(DeleteAgentGateway));
        public Task<ObvilixLicense> AddLicense(LicenseManifest<ObvilixLicense> license) => throw ServedByManagementServer(nameof(AddLicense));
        public Task<ObvilixLicense> DeleteLicense(int id) => throw ServedByManagementServer(nameof(DeleteLicense));
        public Task<IEnumerable<ObvilixLicenseDto>> GetLicenses() => throw ServedByManagementServer(nameof(GetLicenses));
        public Task ClearLicenseCache() => throw ServedByManagementServer(nameof(ClearLicenseCache));
        public Task<IEnumerable<ScopeFilterDto>> ListScopes() => throw ServedByManagementServer(nameof(ListScopes));
        public Task ClearScopeCache(int id) => throw ServedByManagementServer(nameof(ClearScopeCache));
        public Task ClearConfigIssues(string notificationText) => throw ServedByManagementServer(nameof(ClearConfigIssues));
        public Task RepopulateAllScopes() => throw ServedByManagementServer(nameof(RepopulateAllScopes));
        public Task CreateRoute(RouteDto route) => throw ServedByManagementServer(nameof(CreateRoute));
        public Task CreateScope(ScopeFilterDto scopeFilter) => throw ServedByManagementServer(nameof(CreateScope));
        public Task CreateScopedRoute(ScopeFilterDto scopeFilter, RouteDto route) => throw ServedByManagementServer(nameof(CreateScopedRoute));
        public Task ClearAllScopeCache() => throw ServedByManagementServer(nameof(ClearAllScopeCache));
        public Task<ScopeFilterDto> DeleteScope(int id) => throw ServedByManagementServer(nameof(DeleteScope));
        public Task<IEnumerable<RouteDto>> ListRoutes() => throw ServedByManagementServer(nameof(ListRoutes));
        public Task SaveRoutes(List<RouteDto> routes) => throw ServedByManagementServer(nameof(SaveRoutes));
        public Task<MemcmServiceConnectionDto> GetMemcmServiceConnection(int id) => throw ServedByManagementServer(nameof(GetMemcmServiceConnection));
        public Task DeleteMemcmServiceConnection(int id) => throw ServedByManagementServer(nameof(DeleteMemcmServiceConnection));
        public Task UpdateMemcmServiceConnection(int ServiceConnectionID, string smsProvider, string siteCode, bool confirmed, string sqlServer = "", string SqlDatabase = "", string proxyCertificate = "") => throw ServedByManagementServer(nameof(UpdateMemcmServiceConnection));
        public Task<ActiveDirectoryServiceConnectionDto> GetActiveDirectoryServiceConnection(int id) => throw ServedByManagementServer(nameof(GetActiveDirectoryServiceConnection));
        public Task DeleteActiveDirectoryServiceConnection(int id) => throw ServedByManagementServer(nameof(DeleteActiveDirectoryServiceConnection));
        public Task UpdateActiveDirectoryServiceConnection(int id, string domain, bool confirmed, string proxyCertificate = "") => throw ServedByManagementServer(nameof(UpdateActiveDirectoryServiceConnection));
        public Task<AzureActiveDirectoryServiceConnectionDto> CreateAzureActiveDirectoryServiceConnection(string name, string tenantId, string clientId, string clientSecret, bool confirmed, string proxyCertificate = "") => throw ServedByManagementServer(nameof(CreateAzureActiveDirectoryServiceConnection));
        public Task UpdateAzureActiveDirectoryServiceConnection(int id, string name, string tenantId, string clientId, string clientSecret, bool confirmed, string proxyCertificate = "") => throw ServedByManagementServer(nameof(UpdateAzureActiveDirectoryServiceConnection));
        /// <summary>
        /// List Azure Active Directory service connections
        /// </summary>
        public async Task<IEnumerable<AzureActiveDirectoryServiceConnectionDto>> ListAzureActiveDirectoryServiceConnections()
        {
            return await _serviceConnectionProvider.ListAzureActiveDirectoryServiceConnections();
        }
        public Task DeleteAzureActiveDirectoryServiceConnection(int id) => throw ServedByManagementServer(nameof(DeleteAzureActiveDirectoryServiceConnection));
        public Task<MbamServiceConnectionDto> GetMbamServiceConnection(int id) => throw ServedByManagementServer(nameof(GetMbamServiceConnection));
        public Task DeleteMbamServiceConnection(int id) => throw ServedByManagementServer(nameof(DeleteMbamServiceConnection));
        public Task UpdateMbamServiceConnection(int serviceconnectionid, string MbamAdministrationUri, string MbamRecoveryAndHardwareDatabase, string MbamComplianceStatusDatabase, string sqlServer, bool confirmed, string proxyCertificate = "") => throw ServedByManagementServer(nameof(UpdateMbamServiceConnection));
        public void RootViewAdministrator() => throw ServedByManagementServer(nameof(RootViewAdministrator));
        public IEnumerable<ConfigurationIssue> GetGlobalConfigurationIssues() => throw ServedByManagementServer(nameof(GetGlobalConfigurationIssues));
        public void GetObvilixManagementServerLogs() => throw ServedByManagementServer(nameof(GetObvilixManagementServerLogs));
        public Task StartMemcmDiscoverySync(int ServiceConnectionID) => throw ServedByManagementServer(nameof(StartMemcmDiscoverySync));
        public Task StartMemcmDiscoverySync_FinalOnly(int ServiceConnectionID) => throw ServedByManagementServer(nameof(StartMemcmDiscoverySync_FinalOnly));
        public Task StartActiveDirectoryDiscoverySync(int ServiceConnectionID) => throw ServedByManagementServer(nameof(StartActiveDirectoryDiscoverySync));
        public Task StartActiveDirectoryDiscoverySync_FinalOnly(int ServiceConnectionID) => throw ServedByManagementServer(nameof(StartActiveDirectoryDiscoverySync_FinalOnly));
        public Task StartActiveDirectoryDiscoverySync_HierarchyOnly(int ServiceConnectionID) => throw ServedByManagementServer(nameof(StartActiveDirectoryDiscoverySync_HierarchyOnly));
        public Task<IEnumerable<DiscoverySyncAuditDto>> CheckDiscoverySyncStatus() => throw ServedByManagementServer(nameof(CheckDiscoverySyncStatus));
        public Task<Version> GetServerVersion() => throw ServedByManagementServer(nameof(GetServerVersion));
        public Task CreateCopilotGatewayServiceConnection(int azureConnectionID, uint interval, bool confirmed) => throw ServedByManagementServer(nameof(CreateCopilotGatewayServiceConnection));
        public Task<IEnumerable<CopilotGatewayServiceConnectionDto>> ListCopilotGatewaymServiceConnections() => throw ServedByManagementServer(nameof(ListCopilotGatewaymServiceConnections));
        public Task DeleteCopilotGatewayServiceConnection(int id) => throw ServedByManagementServer(nameof(DeleteCopilotGatewayServiceConnection));
        public Task UpdateCopilotGatewayServiceConnection(int id, int azureConnectionID, uint interval, bool confirmed) => throw ServedByManagementServer(nameof(UpdateCopilotGatewayServiceConnection));
        public Task TestCopilotGatewayServiceConnection() => throw ServedByManagementServer(nameof(TestCopilotGatewayServiceConnection));
        public void UnknownAction() => throw ServedByManagementServer(nameof(UnknownAction));
        public Task CreateSmtpServiceConnection(SmtpServiceConnectionDto smtpServiceConnection, string password) => throw ServedByManagementServer(nameof(CreateSmtpServiceConnection));
        public Task<SmtpServiceConnectionPwdResponse> GetSmtpServiceConnectionByServerName(string serverName) => throw ServedByManagementServer(nameof(GetSmtpServiceConnectionByServerName));
        public Task DeleteSmtpServiceConnection(int serviceConnectionId) => throw ServedByManagementServer(nameof(DeleteSmtpServiceConnection));
        public Task UpdateSmtpServiceConnection(SmtpServiceConnectionDto smtpServiceConnection, string password) => throw ServedByManagementServer(nameof(UpdateSmtpServiceConnection));
    }
}
