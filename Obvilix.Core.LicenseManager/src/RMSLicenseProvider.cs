/*
 * Reads and stores license manifests on a remote management server over HTTP, with Newtonsoft JSON
 * as the wire format. Each call creates its own HttpClient that sends the current user's default
 * credentials. The trimmed server address from the constructor is prefixed to every route. Saving
 * a list posts the manifests one at a time through the single-manifest save.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

using Newtonsoft.Json;

using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.LicenseManager
{
    public class RMSLicenseProvider : ILicenseProvider
    {
        private readonly string _serverURI;

        public RMSLicenseProvider(string serverURI)
        {
            if (string.IsNullOrWhiteSpace(serverURI))
            {
                throw new ArgumentNullException("You must provide a valid RMS server URI (https://server:port) to the constructor");
            }

            // Trailing slashes are trimmed because every route starts with '/'; a base ending in
            // '/' would otherwise produce a double slash.
            _serverURI = serverURI.TrimEnd('/');
        }

        public async Task<IList<LicenseManifest<ObvilixLicense>>> GetLicensesAsync()
        {
            using (var httpClient = new HttpClient(new HttpClientHandler { UseDefaultCredentials = true }))
            {
                using (var response = await httpClient.GetAsync(_serverURI + "/api/internal/core/ManagementServer/Administration/GetLicensesUser"))
                {
                    response.EnsureSuccessStatusCode();
                    // EnsureSuccessStatusCode throws on a non-success status; a body that
                    // deserializes to null, such as the JSON literal null, throws instead of
                    // yielding an empty list.
                    return JsonConvert.DeserializeObject<IList<LicenseManifest<ObvilixLicense>>>(await response.Content.ReadAsStringAsync()) ?? throw new Exception("No licenses were returned by the Obvilix Management Server.");
                }
            }
        }

        public async Task<string> SaveLicenseAsync(LicenseManifest<ObvilixLicense> licenseManifest)
        {
            using (var httpClient = new HttpClient(new HttpClientHandler { UseDefaultCredentials = true }))
            {
                using (var content = new StringContent(JsonConvert.SerializeObject(licenseManifest), Encoding.UTF8, "application/json"))
                {
                    using (var response = await httpClient.PostAsync(_serverURI + "/api/administration/AddLicense", content))
                    {
                        // On failure, the server's response body becomes the exception message; on
                        // success, the method returns an empty string.
                        if (!response.IsSuccessStatusCode)
                        {
                            throw new Exception(await response.Content.ReadAsStringAsync());
                        }
                        return string.Empty;
                    }
                }
            }
        }

        public async Task<string> SaveLicenseAsync(IEnumerable<LicenseManifest<ObvilixLicense>> licenseManifests)
        {
            // Posts sequentially and stops at the first failure, so earlier manifests stay saved
            // and later ones are not sent.
            foreach (var license in licenseManifests)
            {
                await SaveLicenseAsync(license);
            }
            return string.Empty;
        }

        public async Task UpdateLicenseAsync(LicenseManifest<ObvilixLicense> license)
        {
            await Task.Run(() => throw new NotImplementedException());
        }

        public async Task<String> UpdateLicenseAsync()
        {
            await Task.Run(() => throw new NotImplementedException());
            return string.Empty;
        }
    }
}
