/*
 * Serves license status and license manifests by passing each request on to the injected
 * ILicenseClient, which does all the loading and caching.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.Licensing.DataStructures;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.Core.ConsoleExtension.Services.Licensing
{
    // Internal implementation of ILicenseProvider
    internal class LicenseProvider : ILicenseProvider
    {
        private readonly ILicenseClient _licenseClient;
        private readonly ILogger<LicenseProvider> _logger;

        public LicenseProvider(
            ILicenseClient licenseClient, 
            ILogger<LicenseProvider> logger)
        {
            _licenseClient = licenseClient;
            _logger = logger;
        }
        /// <summary>
        /// Awaits the client's result and returns it unchanged; GetLicenses below returns the
        /// client's task directly instead, which gives the same result.
        /// </summary>
        public async Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatus()
        {
            return await _licenseClient.GetLicenseStatus();
        }

        public Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses()
        {
            return _licenseClient.GetLicenses();
        }
    }
}
