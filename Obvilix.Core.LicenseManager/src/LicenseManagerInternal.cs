/*
 * Filters stored license manifests by type, expiry and signature, then folds them into one status
 * record per license type flag. GetLicensesAsync pulls every manifest from the provider and keeps
 * those that are unexpired, validly signed and share a flag with the request. For any kept
 * manifest whose activation signature fails, it starts a background activation.
 * GetLicenseStatusAsync groups manifests by flag and keeps, per flag, the strongest status, the
 * latest expiration, the largest device count and the union of authorized plugin commands. The
 * validator and activator share one device identifier made in the constructor.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using Newtonsoft.Json;

using Obvilix.Core.Common.RateLimiting;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.LicenseActivation;
using Obvilix.Core.SystemInformation;

namespace Obvilix.Core.LicenseManager
{
    public class LicenseManagerInternal
    {
        private readonly ILicenseProvider _licenseProvider;
        private readonly ILicenseValidator? _licenseValidator;

        private readonly ILogger? _logger;
        private readonly ILicenseActivator? _licenseActivator;

        /// <summary>
        /// Generates the device identifier once and passes the same value to the validator and the
        /// activator, so signature checks and activation refer to one device; the optional rate
        /// limiter goes only to the activator.
        /// </summary>
        public LicenseManagerInternal(ILicenseProvider licenseProvider, ILogger? logger = null, BackOffRateLimiter<ActivationClient>? activationClientRateLimiter = null)
        {
            var deviceId = DeviceIdentifier.Generate();
            _licenseValidator = new DefaultLicenseValidator(deviceId);
            _licenseActivator = new DefaultLicenseActivator(licenseProvider, deviceId, logger, activationClientRateLimiter);
            _licenseProvider = licenseProvider;
            _logger = logger;
        }

        internal async Task<string> SaveLicenseAsync(LicenseManifest<ObvilixLicense> license)
        {
            return await _licenseProvider.SaveLicenseAsync(license);
        }
        internal async Task<string> SaveLicenseAsync(IEnumerable<LicenseManifest<ObvilixLicense>> license)
        {
            return await _licenseProvider.SaveLicenseAsync(license);
        }

        /// <summary>
        /// Writes through the provider passed in, not the one held by this instance.
        /// </summary>
        internal async Task<string> SaveLicenseAsync(LicenseManifest<ObvilixLicense> license, ILicenseProvider licenseProvider)
        {
            return await licenseProvider.SaveLicenseAsync(license);
        }
        internal async Task<string> SaveLicenseAsync(IEnumerable<LicenseManifest<ObvilixLicense>> license, ILicenseProvider licenseProvider)
        {
            return await licenseProvider.SaveLicenseAsync(license);
        }

        /// <summary>
        /// A failure on one manifest is logged and skipped, so the remaining manifests still load.
        /// </summary>
        public async Task<IList<LicenseManifest<ObvilixLicense>>> GetLicensesAsync(LicenseType type, Guid applicationId)
        {
            // Keyed by license GUID, so a later manifest with the same GUID replaces an earlier
            // one in the result.
            var licenses = new Dictionary<Guid, LicenseManifest<ObvilixLicense>>();
            foreach (var license in await _licenseProvider.GetLicensesAsync())
            {
                try
                {
                    var signatureValid = _licenseValidator.SignatureIsValid(license);
                    // Only the date part is compared and must be earlier than today, so a manifest
                    // expiring today still passes.
                    if (license.Expiration != null && license.Expiration?.Date < DateTime.Today)
                    {
                        _logger?.LogWarning("GetLicenses() - License is expired.");
                        continue;
                    }
                    var typeCheck = false;
                    // Example: if the request holds flags A and B and the license holds B and C,
                    // flag A fails the license test, B matches, and the license is kept.
                    foreach (LicenseType flag in Enum.GetValues(typeof(LicenseType)))
                    {
                        // None (0) is a flag of every type, so it cannot show a match.
                        if (flag == LicenseType.None || !type.HasFlag(flag)) continue;
                        if (!license.Data.LicenseType.HasFlag(flag)) continue;
                        typeCheck = true;
                        break;
                    }
                    if (!typeCheck) continue;
                    var guid = license.Data.LicenseGuid;
                    if (signatureValid)
                    {
                        // The license is returned even when its activation check fails; activation
                        // runs separately and does not delay the result.
                        licenses[guid] = license;
                        if (!_licenseValidator.ActivationSignatureIsValid(license))
                        {
                            // A background thread lets activation finish later without blocking
                            // the caller or keeping the process alive; the async void lambda
                            // catches everything itself because an escaping exception has no
                            // awaiting caller.
                            new Thread(async void () =>
                            {
                                try
                                {
                                    var pendingLicense = await _licenseActivator.ActivateLicense(license, applicationId);
                                    // The provider is updated only when the activator returns a
                                    // manifest, so a null result leaves the stored license
                                    // unchanged.
                                    if (pendingLicense != null)
                                        await _licenseProvider.UpdateLicenseAsync(pendingLicense);
                                }
                                catch (Exception ex)
                                {
                                    _logger?.LogError(ex, "GetLicenses() - Failed to activate license");
                                }
                            }) { IsBackground = true }.Start();
                        }
                    }
                    else
                    {
                        _logger?.LogError("GetLicenses() - " + guid + " failed to validate");
                    }
                }
                catch (Exception e)
                {
                    _logger?.LogError(e, "GetLicenses() - Failed to load license " + license?.Data?.LicenseGuid);
                }
            }

            return licenses.Values.ToList();
        }

        /// <summary>
        /// The result is narrowed again to records whose flag lies in type, because a kept license
        /// may carry flags beyond those requested.
        /// </summary>
        public async Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatusAsync(LicenseType type, Guid applicationId)
        {
            var licenses = await GetLicensesAsync(type, applicationId);
            return
                (await GetLicenseStatusAsync(licenses))
                    .Where(status => type.HasFlag(status.LicenseType))
                    .ToList();
        }

        public async Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatusAsync(params LicenseManifest<ObvilixLicense>[] licenses)
        {
            return await GetLicenseStatusAsync(licenses.ToList());
        }

        /// <summary>
        /// Runs on the thread pool and returns one record per enum value whose bits all appear in
        /// the union of the licenses' types. Since HasFlag of None is always true, a None record is
        /// added whenever None is defined, and every license counts toward it.
        /// </summary>
        public async Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatusAsync(IEnumerable<LicenseManifest<ObvilixLicense>> licenses)
        {
            return await Task.Run(() =>
            {
                var licenseStatusList = new Dictionary<LicenseType, ObvilixLicenseTypeStatus>();
                var authorizedPluginCommandsList = new Dictionary<LicenseType, ConcurrentDictionary<Tuple<string, string>, string>>();
                // Union of all license type bits; licenses of type A and of type A|B give A|B, so
                // records for A and B are created.
                var licenseTypes = (LicenseType)0;
                foreach (var license in licenses)
                {
                    licenseTypes |= license.Data.LicenseType;
                }
                foreach (var flagValue in Enum.GetValues(typeof(LicenseType)).Cast<LicenseType>().Where(flag => licenseTypes.HasFlag(flag)))
                {
                    _logger?.LogDebug("flagValue: {flagValue}", flagValue.ToString());
                    // DeviceCount starts at Int32.MinValue so the first license reaching this
                    // record sets the count through Math.Max below.
                    licenseStatusList.Add(flagValue, new ObvilixLicenseTypeStatus { LicenseType = flagValue, Status = ObvilixLicenseFileStatus.NotInstalled, DeviceCount = Int32.MinValue });
                    authorizedPluginCommandsList.Add(flagValue, new ConcurrentDictionary<Tuple<string, string>, string>());
                }
                // Logs the present flags again; this loop changes no state.
                foreach (LicenseType flagValue in Enum.GetValues(typeof(LicenseType)))
                {
                    if (licenseTypes.HasFlag(flagValue))
                    {
                        _logger?.LogDebug("flagValue: {flagValue}", flagValue.ToString());
                    }
                }
                // Cutoff for Trial: a license whose expiration is on or before this moment gets
                // Trial, a later one Activating.
                var soon = DateTime.Now.AddDays(30); // Warning that license will expire in 30 days
                foreach (var license in licenses)
                {
                    foreach (var licenseType in licenseStatusList.Keys)
                    {
                        if (license.Data?.LicenseType.HasFlag(licenseType) ?? false)
                        {
                            // Once a record is Activating or Trial, the signature and
                            // missing-expiration checks are skipped for further licenses of that
                            // type, so a later bad license cannot lower the status.
                            if (licenseStatusList[licenseType].Status != ObvilixLicenseFileStatus.Activating && licenseStatusList[licenseType].Status != ObvilixLicenseFileStatus.Trial)
                            {
                                if (!_licenseValidator.SignatureIsValid(license))
                                {
                                    _logger?.LogError("GetLicenseStatus() - Skipping invalid license signature (LicenseID: " + license.Data?.LicenseGuid + ").");
                                    licenseStatusList[licenseType].Status = ObvilixLicenseFileStatus.Invalid;
                                    // continue moves to the next type for this same license, so
                                    // the invalid license adds no date, count or entry to this
                                    // record.
                                    continue;
                                }
                                if (license.Expiration == null)
                                {
                                    _logger?.LogError("GetLicenseStatus() - Skipping missing expiration date (LicenseID: " + license.Data?.LicenseGuid + ").");
                                    licenseStatusList[licenseType].Status = ObvilixLicenseFileStatus.Expired;
                                    continue;
                                }
                            }
                            // ExpirationDate keeps the latest expiration of any license reaching
                            // this point for the type, even one then marked Expired.
                            if (license.Expiration != null && license.Expiration.Value > licenseStatusList[licenseType].ExpirationDate)
                            {
                                licenseStatusList[licenseType].ExpirationDate = license.Expiration.Value;
                            }
                            if (licenseStatusList[licenseType].Status != ObvilixLicenseFileStatus.Activating && licenseStatusList[licenseType].Status != ObvilixLicenseFileStatus.Trial)
                            {
                                if (license.Expiration?.Date < DateTime.Today)
                                {
                                    _logger?.LogDebug("GetLicenseStatus() - License is expired (LicenseID: " + license.Data?.LicenseGuid + ").");
                                    licenseStatusList[licenseType].Status = ObvilixLicenseFileStatus.Expired;
                                    continue;
                                }
                            }
                            // Activating is never replaced, but Trial can rise to Activating.
                            // Example: one license ending in 10 days sets Trial; another ending in
                            // 90 days then sets Activating.
                            if (licenseStatusList[licenseType].Status != ObvilixLicenseFileStatus.Activating)
                            {
                                licenseStatusList[licenseType].Status = license.Expiration != null && license.Expiration.Value <= soon ? ObvilixLicenseFileStatus.Trial : ObvilixLicenseFileStatus.Activating;
                            }
                            licenseStatusList[licenseType].DeviceCount = Math.Max(licenseStatusList[licenseType].DeviceCount, license.Data.DeviceCount);
                            licenseStatusList[licenseType].Licenses.Add(license);
                            if (license.Data.AuthorizedPluginCommands != null)
                            {
                                foreach (Tuple<string, string> tuple in license.Data.AuthorizedPluginCommands)
                                {
                                    // The dictionary acts as a set: a pair listed by several
                                    // licenses is stored once, and its value is unused.
                                    authorizedPluginCommandsList[licenseType][tuple] = "true";
                                }
                            }
                        }
                    }
                }
                // Copies each type's distinct command pairs into its record once all licenses have
                // been processed.
                foreach (var licenseType in authorizedPluginCommandsList.Keys)
                {
                    foreach (var kvp in authorizedPluginCommandsList[licenseType])
                    {
                        licenseStatusList[licenseType].AuthorizedPluginCommands.Add(kvp.Key);
                    }
                }
                return licenseStatusList.Values;
            });
        }

        /// <summary>
        /// Unlike the background path in GetLicensesAsync, no activated manifest is written back to
        /// the provider here.
        /// </summary>
        public async Task ActivateLicenseAsync(LicenseManifest<ObvilixLicense> license, Guid applicationId)
        {
            await Task.Run(() => { _licenseActivator.ActivateLicense(license, applicationId); });
        }
    }
}
