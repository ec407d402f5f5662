using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.Core.Plugins.Base.Settings;

namespace Obvilix.Core.ConsoleExtension.Client
{
    /// <summary>
    /// HTTP calls to the Obvilix management server (RMS) for the console's settings, permissions, licences and
    /// service connections. Its base address is the server URL (see the AddHttpClient registration).
    /// </summary>
    public class RmsHttpClient
    {
        private const string AdministrationPath = "api/internal/core/ManagementServer/Administration/";

        private readonly HttpClient _httpClient;

        public RmsHttpClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public Task<IEnumerable<Setting>> GetAllSettings()
            => Get<IEnumerable<Setting>>("GetAllSettings");

        public Task<string> GetGlobalSetting(string name)
            => Get<string>("GetGlobalSetting?name=" + Uri.EscapeDataString(name));

        public Task<string> GetSetting(string plugin, string name)
            => Get<string>("GetSetting?plugin=" + Uri.EscapeDataString(plugin) + "&name=" + Uri.EscapeDataString(name));

        public Task<UserPermissions> GetPermissions()
            => Get<UserPermissions>("GetPermissionsUser");

        public Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses()
            => Get<IEnumerable<LicenseManifest<ObvilixLicense>>>("GetLicensesUser");

        public Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatus()
            => Get<IEnumerable<ObvilixLicenseTypeStatus>>("GetLicenseStatusUser");

        public Task<ServerInformation> GetServerInformation()
            => Get<ServerInformation>("GetServerInformation");

        public Task<IEnumerable<ObvilixPluginAction>> GetActions()
            => Get<IEnumerable<ObvilixPluginAction>>("GetActions");

        public Task<MemcmServiceConnectionDto> GetMemcmServiceConnection(string smsProvider, string siteCode)
            => Get<MemcmServiceConnectionDto>("GetMemcmServiceConnection?smsProvider=" + Uri.EscapeDataString(smsProvider) + "&siteCode=" + Uri.EscapeDataString(siteCode));

        public Task<IEnumerable<ActiveDirectoryServiceConnectionDto>> ListActiveDirectoryServiceConnections()
            => Get<IEnumerable<ActiveDirectoryServiceConnectionDto>>("ListActiveDirectoryServiceConnections");

        public Task<IEnumerable<AzureActiveDirectoryServiceConnectionDto>> ListAzureActiveDirectoryServiceConnections()
            => Get<IEnumerable<AzureActiveDirectoryServiceConnectionDto>>("ListAzureActiveDirectoryServiceConnections");

        public Task<IEnumerable<MbamServiceConnectionDto>> ListMbamServiceConnections()
            => Get<IEnumerable<MbamServiceConnectionDto>>("ListMbamServiceConnections");

        public Task<IEnumerable<MemcmServiceConnectionDto>> ListMemcmServiceConnections()
            => Get<IEnumerable<MemcmServiceConnectionDto>>("ListMemcmServiceConnections");

        /// <summary>
        /// Checks that a management server answers at <paramref name="serverUri"/>; throws when it does not.
        /// </summary>
        public async Task Test(string serverUri)
        {
            var baseUri = new Uri(serverUri.TrimEnd('/') + "/");
            using var response = await _httpClient.GetAsync(new Uri(baseUri, AdministrationPath + "GetServerInformation"));
            response.EnsureSuccessStatusCode();
        }

        private async Task<T> Get<T>(string action)
        {
            if (_httpClient.BaseAddress == null)
            {
                throw new InvalidOperationException("No Obvilix management server is configured.");
            }

            using var response = await _httpClient.GetAsync(AdministrationPath + action);
            response.EnsureSuccessStatusCode();
            var json = await response.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
