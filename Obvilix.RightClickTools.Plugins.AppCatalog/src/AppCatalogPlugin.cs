using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.RightClickTools.Plugins.AppCatalog.Abstractions;

namespace Obvilix.RightClickTools.Plugins.AppCatalog
{
    /// <summary>
    /// Reads the application catalog, a JSON array of <see cref="AppCatalogEntry"/>, from the catalog server's URL.
    /// </summary>
    public class AppCatalogPlugin : IAppCatalogPlugin
    {
        private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };

        private readonly IReadOnlyPluginSettingProvider _settingProvider;

        public AppCatalogPlugin(IReadOnlyPluginSettingProvider settingProvider)
        {
            _settingProvider = settingProvider;
        }

        public async Task<IEnumerable<AppCatalogEntry>> GetApplications(string appCatalogServer)
        {
            var url = string.IsNullOrWhiteSpace(appCatalogServer)
                ? await _settingProvider.GetSetting("AppCatalog", Parameters.AppCatalogServer)
                : appCatalogServer;
            if (string.IsNullOrWhiteSpace(url))
            {
                throw new InvalidOperationException("No App Catalog server is set: give its URL or set \"" + Parameters.AppCatalogServer + "\".");
            }

            using (var httpClient = new HttpClient())
            using (var response = await httpClient.GetAsync(url))
            {
                response.EnsureSuccessStatusCode();
                var json = await response.Content.ReadAsStringAsync();
                return JsonSerializer.Deserialize<List<AppCatalogEntry>>(json, JsonOptions) ?? new List<AppCatalogEntry>();
            }
        }
    }
}
