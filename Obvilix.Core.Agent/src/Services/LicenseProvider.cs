/*
 * Answers license questions for the online agent in two ways. License lists and per-type statuses
 * come from the shared license cache when it holds a value, and otherwise from the gateway client;
 * statuses fetched from the gateway are stored in the cache, but license lists are not. The
 * IsLicensed checks ask the license manager for the agent application's statuses, and
 * DownloadLicense hands the license list to the license manager to save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Agent.Client;
using Obvilix.Core.Agent.Domain;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.LicenseManager;
using CommonLicenseProvider = Obvilix.Core.Licensing.DataStructures.ILicenseProvider;

namespace Obvilix.Core.Agent.Services
{
    internal class LicenseProvider : IAgentLicenseProvider, CommonLicenseProvider
    {
        private readonly ILicenseCache _cache;
        private readonly IAgentGatewayCoreClient _client;
        private readonly ILogger<LicenseProvider> _logger;
        private readonly ILicenseManager _licenseManager;
        /// <summary>
        /// Exposed read-only through WaitForDownloadLicenseTime and never reassigned in this class,
        /// so it stays 24 hours.
        /// </summary>
        private TimeSpan _waitForDownloadLicenseTime = TimeSpan.FromHours(24);

        public TimeSpan WaitForDownloadLicenseTime => _waitForDownloadLicenseTime;

        public LicenseProvider(
            ILicenseCache cache,
            IAgentGatewayCoreClient client,
            ILicenseManager licenseManager,
            ILogger<LicenseProvider> logger)
        {
            _cache = cache;
            _client = client;
            _logger = logger;
            _licenseManager = licenseManager;
        }

        public async Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses()
        {
            if (_cache.IsSet())
            {
                return _cache.Get().Licenses;
            }
            // The gateway result is returned without being cached, so every call goes to the
            // gateway until the cache is filled.
            return await _client.GetLicenses();
        }

        public async Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatus()
        {
            if (_cache.IsSet())
            {
                return _cache.Get().LicenseStatuses;
            }

            var licenseTypeStatuses = new List<ObvilixLicenseTypeStatus>();
            var licenses = await _client.GetLicenseStatus();

            foreach (var licenseStatus in licenses.LicenseStatuses)
            {
                licenseTypeStatuses.Add(licenseStatus);
            }

            // Once this is stored, later calls to both GetLicenses and GetLicenseStatus read the
            // cache instead of the gateway.
            var status = new Domain.LicenseStatus(licenseTypeStatuses);
            _cache.Set(status);
            return _cache.Get().LicenseStatuses;
        }

        public async Task<bool> IsLicensed()
        {
            var licenseStatuses = await _licenseManager.GetLicenseStatusAsync(ApplicationGUIDs.ObvilixAgent);

            foreach (var licenseStatus in licenseStatuses)
            {
                // A type of None never counts; the first entry that is Valid or ExpirationPending
                // ends the search with true, so statuses after it are not checked.
                if (licenseStatus.LicenseType != LicenseType.None && (licenseStatus.Status == ObvilixLicenseFileStatus.Valid || licenseStatus.Status == ObvilixLicenseFileStatus.ExpirationPending))
                {
                    _logger.LogInformation("Found valid non-community license.");
                    _logger.LogDebug("Valid non-community license type found: {licenseType}.", licenseStatus.LicenseType);
                    return true;
                }
            }

            _logger.LogError("No valid non-community license was found.  Agent will not start.");
            return false;
        }

        public async Task<bool> IsLicensed(LicenseType licenseType)
        {
            var licenseStatus = await _licenseManager.GetLicenseStatusAsync(licenseType, ApplicationGUIDs.ObvilixAgent);

            foreach (var obvilixLicenseTypeStatus in licenseStatus)
            {
                // HasFlag matches when the entry's type contains every bit of the requested type,
                // so an entry typed as a combination also satisfies a request for any single part
                // of it.
                if (obvilixLicenseTypeStatus.LicenseType.HasFlag(licenseType))
                {
                    if (obvilixLicenseTypeStatus.Status == ObvilixLicenseFileStatus.Valid || obvilixLicenseTypeStatus.Status == ObvilixLicenseFileStatus.ExpirationPending)
                    {
                        _logger.LogInformation("Found valid license for license type {licenseType}.", licenseType);
                        return true;
                    }
                }
            }

            _logger.LogWarning("No valid license was found for license type {licenseType}.", licenseType);
            return false;
        }

        public async Task<bool> DownloadLicense()
        {
            try
            {
                _logger.LogDebug("Start(): Attempting to download license.");
                // GetLicenses may answer from the cache rather than the gateway, in which case the
                // cached licenses are what gets saved.
                var licenses = await this.GetLicenses();
                // A null or empty list skips saving but still returns true; only an exception from
                // fetching or saving returns false.
                if (licenses != null && licenses.Any())
                {
                    _logger.LogDebug("Start(): Successfully downloaded license.");
                    await _licenseManager.SaveLicenseAsync(licenses);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Start(): Failed to download license:");
                return false;
            }
            return true;
        }
    }
}
