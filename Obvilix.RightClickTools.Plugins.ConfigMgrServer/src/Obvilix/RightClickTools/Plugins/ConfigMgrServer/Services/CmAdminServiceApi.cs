using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Services
{
    /// <summary>
    /// Reads BitLocker recovery keys escrowed in ConfigMgr through the AdminService REST API (Windows authentication):
    /// GET {AdminService}/v1.0/Device({ResourceID})/RecoveryKeys lists the key IDs,
    /// GET {AdminService}/v1.0/Device({ResourceID})/AdminService.GetRecoveryKey(RecoveryKeyId='{id}') gives a key.
    /// </summary>
    public class CmAdminServiceApi : ICmAdminServiceApi
    {
        private readonly HttpClient _httpClient;

        public CmAdminServiceApi()
            : this(new HttpClient(new HttpClientHandler { UseDefaultCredentials = true }))
        {
        }

        public CmAdminServiceApi(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// The AdminService base address: a URL as given, or https://{server}/AdminService for a server name.
        /// </summary>
        public static string BaseAddress(string adminService)
        {
            if (adminService.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
                adminService.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                return adminService.TrimEnd('/');
            }

            return $"https://{adminService}/AdminService";
        }

        public async Task<RecoveryKeyIds> GetBitLockerRecoveryKeyIds(string resourceId, string adminService)
        {
            var json = await Get($"{BaseAddress(adminService)}/v1.0/Device({resourceId})/RecoveryKeys");
            return JsonConvert.DeserializeObject<RecoveryKeyIds>(json);
        }

        public async Task<RecoveryKeyValue> GetBitLockerRecoveryKeyFromKeyId(RecoveryKeyIdData keyId, string resourceId, string adminService)
        {
            var json = await Get($"{BaseAddress(adminService)}/v1.0/Device({resourceId})/AdminService.GetRecoveryKey(RecoveryKeyId='{Uri.EscapeDataString(keyId.RecoveryKeyId)}')");
            var answer = JObject.Parse(json);
            return new RecoveryKeyValue
            {
                RecoveryKey = (string)(answer["RecoveryKey"] ?? answer["value"])
            };
        }

        private async Task<string> Get(string url)
        {
            using (var response = await _httpClient.GetAsync(url))
            {
                var body = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    throw new HttpRequestException($"AdminService {url} answered {(int)response.StatusCode} {response.ReasonPhrase}: {body}");
                }

                return body;
            }
        }
    }
}
