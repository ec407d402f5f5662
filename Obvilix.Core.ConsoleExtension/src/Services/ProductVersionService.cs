/*
 * Gathers version information for the console extension and for the management server. Each part
 * compares a known version with the latest release, which is read from a release endpoint as JSON
 * holding major, minor, patch and revision fields, a download URL and a change log. Network, HTTP
 * and parsing failures are logged and swallowed, so the methods always return an object; fields
 * that could not be filled stay null. The management-server method also asks the server itself for
 * its information through a client from the given factory.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using Obvilix.Core.Common;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services.Settings;
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Obvilix.Core.ConsoleExtension.Services
{
    internal class ProductVersionService : IProductVersionService
    {
        private readonly IWritableOptions<CoreSettings> _coreSettings;
        private readonly ILogger<ProductVersionService> _logger;
        private readonly IVersionProvider _versionProvider;

        public ProductVersionService(ILogger<ProductVersionService> logger, IWritableOptions<CoreSettings> coreSettings, IVersionProvider versionProvider)
        {
            _coreSettings = coreSettings;
            _logger = logger;
            _versionProvider = versionProvider;
        }

        /// <summary>
        /// RunningVersion is filled before any network access, so it is returned even when the
        /// release lookup fails.
        /// </summary>
        public async Task<ConsoleExtensionVersionInformation> GetConsoleExtensionVersionInformation()
        {
            using var logScope = _logger.BeginScope(nameof(GetConsoleExtensionVersionInformation));
            _logger.LogDebug("Start");

            ConsoleExtensionVersionInformation versionInfo = new ConsoleExtensionVersionInformation();
            versionInfo.RunningVersion = _versionProvider.Version;
            _logger.LogDebug("Running version: {RunningVersion}.", versionInfo.RunningVersion);
            try
            {
                try
                {                    
                    // A new HttpClient is created for each call and disposed at the end of the
                    // block.
                    var updateUrl = "https://releases.example/releases/getlatest/CONSOLE_EXTENSION_PRODUCT_ID";
                    using HttpClient client = new HttpClient();
                    _logger.LogDebug("Getting latest info from {updateUrl}", updateUrl);
                    var response = await client.GetAsync(updateUrl);
                    // A non-success status throws here, which skips parsing and leaves
                    // LatestVersion, DownloadURL and ReleaseNotes null.
                    response.EnsureSuccessStatusCode();
                    _logger.LogDebug("Successfully retrieved latest info.");

                    var responseContent = await response.Content.ReadAsStringAsync();

                    var result = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseContent);
                    var versionString = result["major"]?.ToString() + "."
                        + result["minor"]?.ToString() + "."
                        + result["patch"]?.ToString() + "."
                        + result["revision"]?.ToString();

                    System.Version latestVer = null;
                    // On a parse failure latestVer stays null rather than throwing, and the
                    // download URL and notes are still read.
                    Version.TryParse(versionString, out latestVer);

                    versionInfo.LatestVersion = latestVer;
                    _logger.LogDebug("Latest version: {LatestVersion}.", latestVer?.ToString());
                   
                    versionInfo.DownloadURL = result["downloadUrl"]?.ToString();
                    versionInfo.ReleaseNotes = result["changeLog"]?.ToString();
                }
                catch (Exception ex)
                {                    
                    _logger.LogError(ex, "GetConsoleExtensionVersion()");
                }
            }
            catch (Exception ex)
            {                
                _logger.LogError(ex, "GetConsoleExtensionVersion()");
            }

            _logger.LogDebug("GetConsoleExtensionVersion() - End");
            return versionInfo; 
        }

        /// <summary>
        /// Reads the release endpoint and the server's own information separately, so either result
        /// can be present without the other.
        /// </summary>
        public async Task<ManagementServerVersionInformation> GetManagementServerVersionInformation(IObvilixClientFactory clientFactory)
        {
            using var logScope = _logger.BeginScope(nameof(GetManagementServerVersionInformation));
            _logger.LogDebug("Start");

            ManagementServerVersionInformation versionInfo = new ManagementServerVersionInformation();
            try
            {
                try
                {
                    var serverUri = _coreSettings.Value.ObvilixManagementServer;
                    // This inner try keeps a release-lookup failure from skipping the server query
                    // below.
                    try
                    {
                        string updateUrl = "https://releases.example/releases/getlatest/MANAGEMENT_SERVER_PRODUCT_ID";
                        using HttpClient client = new HttpClient();
                        _logger.LogDebug("Getting latest info from {updateUrl}", updateUrl);
                        var response = await client.GetAsync(updateUrl);
                        response.EnsureSuccessStatusCode();
                        _logger.LogDebug("Successfully retrieved latest info.");

                        var responseContent = await response.Content.ReadAsStringAsync();

                        var result = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseContent);
                        var versionString = result["major"]?.ToString() + "."
                            + result["minor"]?.ToString() + "."
                            + result["patch"]?.ToString() + "."
                            + result["revision"]?.ToString();

                        System.Version latestVer = null;
                        Version.TryParse(versionString, out latestVer);

                        versionInfo.LatestVersion = latestVer;
                        _logger.LogDebug("Latest version: {latestVersion}.", latestVer?.ToString());
                        
                        versionInfo.DownloadURL = result["downloadUrl"]?.ToString();
                        versionInfo.ReleaseNotes = result["changeLog"]?.ToString();
                    }
                    catch (Exception ex)
                    {                        
                        _logger.LogError(ex, "GetManagementServerVersion()");
                    }

                    // If creating the client or the query throws, ServerInformation stays null,
                    // but any release data already read is kept.
                    ServerInformation info = await clientFactory.CreateClient().GetServerInformation();
                    versionInfo.ServerInformation = info;
                }
                catch (Exception ex)
                {                    
                    _logger.LogError(ex, "GetManagementServerVersion()");
                }
            }
            catch (Exception ex)
            {                
                _logger.LogError(ex, "GetManagementServerVersion()");
            }
            _logger.LogDebug("End");

            return versionInfo;
        }

        /// <summary>
        /// Returned even on failure; any property the lookup could not fill is null.
        /// </summary>
        public class ConsoleExtensionVersionInformation
        {
            public System.Version RunningVersion { get; set; }
            public System.Version LatestVersion { get; set; }
            public string DownloadURL { get; set; }
            public string ReleaseNotes { get; set; }
        }

        public class ManagementServerVersionInformation
        {
            public System.Version LatestVersion { get; set; }
            public ServerInformation ServerInformation { get; set; }
            public string DownloadURL { get; set; }
            public string ReleaseNotes { get; set; }
        }
    }
}
