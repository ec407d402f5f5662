using Newtonsoft.Json;
using Obvilix.KioskManager.Plugins.KioskManager.Abstractions;
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Obvilix.KioskManager.ConsoleExtension.Client
{
    /// <summary>
    /// Reads the kiosk and write-filter profiles kept on the Obvilix management server (RMS), for a console that is
    /// connected to one. Its base address is the server URL (see the AddHttpClient registration).
    /// </summary>
    public class RmsHttpClient
    {
        private const string KioskManagerPath = "kioskmanager/";

        private readonly HttpClient _httpClient;

        public RmsHttpClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public Task<IEnumerable<LabManagementConfiguratorProfile>> GetKioskManagerProfiles()
            => Get<IEnumerable<LabManagementConfiguratorProfile>>("GetKioskManagerProfiles");

        public Task<IEnumerable<UnifiedWriteFilterProfile>> GetUwfProfiles()
            => Get<IEnumerable<UnifiedWriteFilterProfile>>("GetUwfProfiles");

        private async Task<T> Get<T>(string action)
        {
            if (_httpClient.BaseAddress == null)
            {
                throw new InvalidOperationException("No Obvilix management server is configured.");
            }

            using var response = await _httpClient.GetAsync(KioskManagerPath + action);
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
        }
    }
}
