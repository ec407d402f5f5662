/*
 * Derives the agent's license status from locally stored license files instead of the gateway.
 * GetLicenses reads the shared cache when it is set, and otherwise the core license provider.
 * GetLicenseStatus fills the cache on first use by building one status per LicenseType value from
 * those licenses, then answers from the cache. Once PopulateLicenseStatus has stored a status,
 * both methods keep returning cached data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Agent.Domain;
using Obvilix.Core.Licensing.DataStructures;
using LicenseCoreProvider = Obvilix.Core.LicenseManager.ILicenseProvider;
using CommonLicenseProvider = Obvilix.Core.Licensing.DataStructures.ILicenseProvider;
using System.Collections.Concurrent;

namespace Obvilix.Core.Agent.Services
{
    internal class OfflineLicenseProvider : CommonLicenseProvider
    {
        private readonly ILicenseCache _cache;
        private readonly LicenseCoreProvider _licenseProvider;
        private readonly ILogger<OfflineLicenseProvider> _logger;

        public OfflineLicenseProvider(
            ILicenseCache licenseCache,
            LicenseCoreProvider licenseProvider,
            ILogger<OfflineLicenseProvider> logger)
        {
            _cache = licenseCache;
            _licenseProvider = licenseProvider;
            _logger = logger;
        }

        public async Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses()
        {
            if (_cache.IsSet())
            {
                return _cache.Get().Licenses;
            }
            return await _licenseProvider.GetLicensesAsync();
        }

        public async Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatus()
        {
            if (_cache.IsSet())
            {
                return _cache.Get().LicenseStatuses;
            }

            await PopulateLicenseStatus();
            return _cache.Get().LicenseStatuses;
        }

        private async Task PopulateLicenseStatus()
        {
            var licenseStatuses = new Dictionary<LicenseType, ObvilixLicenseTypeStatus>();
            // The ConcurrentDictionary is used as a set: only its keys are read later, so a
            // command granted by several licenses is recorded once per type.
            var authorizedCommands = new Dictionary<LicenseType, ConcurrentDictionary<Tuple<string, string>, string>>();
            // Cutoff for ExpirationPending: when this runs on day 0, a license expiring on day 20
            // is pending and one expiring on day 45 is valid.
            var thirtyDaysFromNow = DateTime.UtcNow.AddDays(30);

            //Initialize license statuses as invalid to start off
            foreach (LicenseType licenseType in Enum.GetValues(typeof(LicenseType)))
            {
                licenseStatuses.Add(licenseType, new ObvilixLicenseTypeStatus()
                {
                    LicenseType = licenseType,
                    Status = ObvilixLicenseFileStatus.Invalid,
                });

                authorizedCommands.Add(licenseType, new ConcurrentDictionary<Tuple<string, string>, string>());
            }

            //Look through all licenses and update license status
            foreach (var license in await GetLicenses())
            {
                // Licenses that fail IsValid or lack an expiration are ignored entirely, so they
                // never move any status away from Invalid.
                if (!license.IsValid() || !license.Expiration.HasValue)
                {
                    _logger.LogDebug("Skipping invalid license: {guid}", license.Data.LicenseGuid);
                    continue;
                }

                foreach (var licenseType in licenseStatuses.Keys)
                {
                    var licenseGuid = license.Data.LicenseGuid;
                    var licenseTypeName = licenseType.ToString();

                    // A license counts for every enum value whose bits are all contained in its
                    // own type.
                    if (license.Data.LicenseType.HasFlag(licenseType))
                    {
                        if (!license.Expiration.HasValue)
                        {
                            _logger.LogDebug("Skipping {type} license with no expiration: {guid}", licenseTypeName, licenseGuid);
                        }
                        else if (license.Expiration.Value.Date < DateTime.Today)
                        {
                            _logger.LogDebug("Found expired {type} license: {guid}", licenseTypeName, licenseGuid);
                            // An expired license sets Expired only when no earlier license made
                            // the type Valid or ExpirationPending, and it adds nothing to dates,
                            // device counts or commands.
                            if (licenseStatuses[licenseType].Status != ObvilixLicenseFileStatus.Valid && licenseStatuses[licenseType].Status != ObvilixLicenseFileStatus.ExpirationPending)
                            {
                                licenseStatuses[licenseType].Status = ObvilixLicenseFileStatus.Expired;
                            }
                        }
                        else
                        {
                            // Keeps the latest expiration among the type's unexpired licenses.
                            licenseStatuses[licenseType].ExpirationDate = license.Expiration.Value > licenseStatuses[licenseType].ExpirationDate ? license.Expiration.Value : licenseStatuses[licenseType].ExpirationDate;

                            // Valid is never downgraded, but ExpirationPending can be upgraded. A
                            // license expiring in 10 days gives ExpirationPending, and a later one
                            // expiring in 90 days turns it Valid; in the reverse order the type
                            // stays Valid, so the result does not depend on order.
                            if (licenseStatuses[licenseType].Status != ObvilixLicenseFileStatus.Valid &&
                                license.Expiration.Value <= thirtyDaysFromNow)
                            {
                                _logger.LogWarning("Found {type} license with expiration pending: {guid}", licenseTypeName, licenseGuid);
                                licenseStatuses[licenseType].Status = ObvilixLicenseFileStatus.ExpirationPending;
                            }
                            else if (licenseStatuses[licenseType].Status != ObvilixLicenseFileStatus.Valid &&
                                    license.IsValid())
                            {
                                _logger.LogDebug("Found valid {type} license: {guid}", licenseTypeName, licenseGuid);
                                licenseStatuses[licenseType].Status = ObvilixLicenseFileStatus.Valid;
                            }

                            // The device count is the largest of any single unexpired license, not
                            // a sum: licenses for 50 and 200 devices give 200.
                            licenseStatuses[licenseType].DeviceCount = Math.Max(licenseStatuses[licenseType].DeviceCount, license.Data.DeviceCount);
                            licenseStatuses[licenseType].Licenses.Add(license);

                            if (license.Data.AuthorizedPluginCommands != null)
                                foreach (var auth in license.Data.AuthorizedPluginCommands)
                                    authorizedCommands[licenseType][(Tuple<string, string>)auth] = "true";
                        }
                    }
                }
            }

            //Store off the authorized commands in the license statuses
            foreach (var key in authorizedCommands.Keys)
            {
                // Moves the deduplicated command keys into each type's status after all licenses
                // have been read.
                foreach (var auth in authorizedCommands[key])
                    licenseStatuses[key].AuthorizedPluginCommands.Add(auth.Key);
            }

            // Statuses for every enum value, including those still Invalid, are cached together;
            // GetLicenseStatus then reads them back from the cache.
            _cache.Set(new Domain.LicenseStatus(licenseStatuses.Values));
        }
    }
}
