/*
 * Keeps the agent's settings, local cache and report time as values under one LocalMachine
 * registry key through IRegistry, with the settings and cache saved as encrypted JSON and the
 * times as tick strings. GetAgentSettingsAsync reads the stored settings and the age of the
 * last-update time, and calls the Agent Gateway only when that age exceeds the settings' own
 * update interval. A fetched copy takes over the unexpired cached-password expiry times of the old
 * one and is saved together with the current time. A failed fetch is remembered in
 * LastUpdateSettingsFailureTime, which holds back further gateway calls for one interval.
 * ResetLastUpdateSettingsTime writes "0" so that the next check sees a huge age and fetches.
 */
using System;
using System.Linq;
using System.Net.Http;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Agent.Client;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Dto.Enums;
using Obvilix.PrivilegeManager.Shared.Functions.API;
using Obvilix.PrivilegeManager.Shared.Functions.Services;
using Microsoft.Win32;

namespace Obvilix.PrivilegeManager.Agent
{
    /// <summary>
    /// Handles settings.
    /// </summary>
    public class Settings : ISettings
    {
        private const string RegistryPath = "SOFTWARE\\WOW6432Node\\Obvilix Software\\Obvilix Agent\\Privilege Manager";
        private const string SettingsValueName = "Settings";
        /// <summary>
        /// Holds DateTime ticks as a decimal string and is read back by
        /// GetUpdateSettingsAgeMinutes.
        /// </summary>
        private const string LastUpdateSettingsTimeValueName = "Last update settings time";
        private const string LocalCacheValueName = "LocalCache";
        private const string LastReportSendTimeValueName = "Last report send time";
        private const string SettingsRoute = "/api/privilegemanager/agentgateway/settings";

        /// <summary>
        /// Every "now" in this class comes from this provider, both for comparisons and for stored
        /// ticks, with no UTC conversion.
        /// </summary>
        private readonly IDateTimeProvider _dateTime;
        private readonly ILogger<Settings> _logger;
        private readonly IRegistry _registry;
        private readonly AgentGatewayAuthenticatedHttpClient _agentGatewayAuthenticatedHttpClient;

        /// <summary>
        /// When the settings update failed the last time.
        /// </summary>
        public DateTime LastUpdateSettingsFailureTime { get; protected set; }

        /// <summary>
        /// Constructs settings.
        /// </summary>
        public Settings(IDateTimeProvider dateTime, ILogger<Settings> logger,
            AgentGatewayAuthenticatedHttpClient agentGatewayAuthenticatedHttpClient,
            IRegistry registry)
        {
            _dateTime = dateTime;
            _logger = logger;
            _agentGatewayAuthenticatedHttpClient = agentGatewayAuthenticatedHttpClient;
            _registry = registry;
        }

        /// <summary>
        /// Check if any settings changes are available from the gateway. If changes are found, apply and save them.
        /// </summary>
        public async System.Threading.Tasks.Task<AgentSettings> GetAgentSettingsAsync()
        {
            // Null when the registry value is missing or blank, which forces a gateway fetch
            // below.
            var existingSettings = GetRegistrySettings();

            // Gives double.MaxValue when no parseable timestamp is stored, so a missing time
            // counts as overdue.
            var updateSettingsAgeMinutes = GetUpdateSettingsAgeMinutes();
            // Example: with an interval of 60 and an age of 75, 60 < 75 is true and a fetch
            // follows. A negative age, from a stored time later than now, also forces a fetch.
            // With no stored settings the lifted comparison is false, but the null check below
            // still leads to a fetch.
            var updateSettingsIntervalPassed = updateSettingsAgeMinutes < 0 ||
                                               existingSettings?.ClientSettings.UpdateSettingsInterval <
                                               updateSettingsAgeMinutes;

            _logger.LogDebug("GetAgentSettingsAsync(): Settings update interval reached. Checking for new settings.");

            // If no new settings are required
            if (existingSettings != null && !updateSettingsIntervalPassed)
            {
                // Stored settings are still within their interval, so the gateway is not
                // contacted.
                return existingSettings;
            }

            // The failure time lives only in this instance and is not persisted. Example: with an
            // interval of 30, a failure at 10:00 and a call at 10:20, 20 < 30 holds and the
            // existing settings, which may be null, are returned.
            if (LastUpdateSettingsFailureTime > DateTime.MinValue)
            {
                // Uses the built-in default interval when there are no stored settings to read it
                // from.
                var timeoutMins = existingSettings?.ClientSettings.UpdateSettingsInterval ??
                                  ClientSettings.Defaults.UpdateSettingsInterval;

                if ((_dateTime.Now - LastUpdateSettingsFailureTime).TotalMinutes < timeoutMins)
                {
                    return existingSettings;
                }
            }

            // Get new settings from Agent Gateway
            var newSettings = await GetNewSettingsFromAgentGatewayAsync();

            // Null stands for a non-success response and for any exception caught in
            // GetNewSettingsFromAgentGatewayAsync.
            if (newSettings == null)
            {
                LastUpdateSettingsFailureTime = _dateTime.Now;
                return existingSettings;
            }

            // MinValue marks "no pending backoff" for the check above.
            LastUpdateSettingsFailureTime = DateTime.MinValue;

            _logger.LogDebug("GetAgentSettingsAsync(): New settings found for the agent. Applying changes..");

            // Update existing password expiry times
            if (existingSettings != null)
            {
                // Has to run before the save so that the carried-over expiry times are persisted
                // with the new settings.
                UpdateExistingUserExpiryTimes(existingSettings, newSettings);
            }

            // Save new settings
            SaveNewSettings(newSettings, _dateTime.Now);

            _logger.LogDebug("GetAgentSettingsAsync(): New settings applied to the agent.");

            // Returns the same instance that was just saved.
            return newSettings;
        }

        /// <summary>
        /// Go through existing settings, find any cached passwords and copy their expiry times to the new settings for the same users
        /// </summary>
        private void UpdateExistingUserExpiryTimes(AgentSettings existingSettings, AgentSettings newSettings)
        {
            // Only cached-password users whose Timestamp ticks lie after now, meaning not yet
            // expired, keep their expiry time.
            var existingPasswordUsers = existingSettings.Users.Where(user =>
                user.PasswordType == PasswordType.Cached && user.Timestamp > _dateTime.Now.Ticks);

            foreach (var existingUser in existingPasswordUsers)
            {
                // Matches by exact LoginName and takes the first hit. Existing users missing from
                // the new settings are simply dropped.
                var newSettingsUser = newSettings.Users.Find(user => user.LoginName == existingUser.LoginName);
                if (newSettingsUser != null)
                {
                    // Example: a user expiring at tick 900 while now is tick 500 keeps 900 even if
                    // the gateway sent another value.
                    newSettingsUser.Timestamp = existingUser.Timestamp;
                }
            }
        }

        private async System.Threading.Tasks.Task<AgentSettings> GetNewSettingsFromAgentGatewayAsync()
        {
            _logger.LogDebug("GetNewSettingsFromAgentGatewayAsync(): Getting new settings from gateway..");

            try
            {
                var httpRequest = await _agentGatewayAuthenticatedHttpClient.GetAsync(SettingsRoute);
                // ApiEncryptedResponse wraps the HTTP response, and its Success flag decides
                // whether Result is used.
                var response = await ApiEncryptedResponse<AgentSettings>.From(httpRequest);

                if (response.Success)
                {
                    return response.Result;
                }

                _logger.LogDebug("GetNewSettingsFromAgentGatewayAsync(): Failed to get new settings from Gateway. " +
                                 $"StatusCode: {response.Response.StatusCode}. " +
                                 "Using cached settings from registry.");

                // A null return makes the caller start the failure backoff.
                return null;
            }
            catch (Exception ex)
            {
                // Network, decryption and other errors are logged at debug level only and become
                // null, so no exception reaches GetAgentSettingsAsync.
                _logger.LogDebug(ex,
                    "GetNewSettingsFromAgentGatewayAsync(): Failed to get new settings from Gateway. Using cached settings from registry.");

                return null;
            }
        }

        /// <summary>
        /// Reads settings from registry.
        /// </summary>
        public AgentSettings
            GetRegistrySettings()
        {
            _logger.LogDebug("GetRegistrySettings(): Reading settings..");

            // A missing or whitespace-only value yields null without trying to decrypt.
            if (!_registry.TryReadValue(RegistryHive.LocalMachine,
                    RegistryPath, SettingsValueName, out var settingsJson) ||
                string.IsNullOrWhiteSpace(settingsJson))
            {
                _logger.LogDebug(
                    "GetRegistrySettings(): Could not find settings from registry.");

                return null;
            }

            _logger.LogDebug("GetRegistrySettings(): key read successfully!");

            // Reverses the encryption applied in SaveNewSettings and SaveLocalCache.
            var decryptedSettingsJson = Shared.Functions.Cryptography.Decrypt(settingsJson);

            // The out value is returned whether or not deserialization succeeded; only the log
            // level differs.
            if (!Shared.Functions.Json.TryDeserialize(decryptedSettingsJson, out AgentSettings settings))
            {
                _logger.LogWarning(
                    "GetRegistrySettings(): Error deserializing settings.");
            }
            else
            {
                _logger.LogDebug(
                    "GetRegistrySettings(): Registry settings successfully read.");
            }

            return settings;
        }

        /// <summary>
        /// Writes settings to registry.
        /// </summary>
        public void SaveNewSettings(AgentSettings settings, DateTime? lastUpdateSettingsTime)
        {
            _logger.LogDebug(Logging.ExecutingContext + ", 0, Writing new settings to registry");

            //Encrypt the json
            var encryptedJson = Shared.Functions.Cryptography.Encrypt(Newtonsoft.Json.JsonConvert.SerializeObject(settings),
                "", "", "", "", 0, 0);

            // The settings are written before the timestamp. If this write fails, the old
            // timestamp stays, so the next check still sees the old age.
            if (!_registry.TryWriteValue(RegistryHive.LocalMachine,
                    RegistryPath, SettingsValueName, encryptedJson))
            {
                _logger.LogWarning(Logging.ExecutingContext + ", 0, Failed to write settings to registry.");
                return;
            }

            // A null time saves the settings without restarting the update interval.
            if (lastUpdateSettingsTime != null)
            {
                //Write the last settings update check time
                if (!_registry.TryWriteValue(RegistryHive.LocalMachine,
                        RegistryPath, LastUpdateSettingsTimeValueName,
                        lastUpdateSettingsTime.Value.Ticks.ToString()))
                {
                    // Here the settings are already stored but the time is not, so the next call
                    // measures the age from the previous timestamp.
                    _logger.LogWarning(Logging.ExecutingContext +
                                       ", 0, Failed to write settings update time to registry.");
                    return;
                }
            }

            _logger.LogDebug(Logging.ExecutingContext + ", 0, Wrote new settings successfully");
        }

        /// <summary>
        /// Minutes since the last settings update; callers compare this against
        /// UpdateSettingsInterval.
        /// </summary>
        public double GetUpdateSettingsAgeMinutes()
        {
            //Get the last settings update time
            if (!_registry.TryReadValue(RegistryHive.LocalMachine,
                    RegistryPath, LastUpdateSettingsTimeValueName,
                    out var timestampValue) || !long.TryParse(timestampValue, out var timestamp))
            {
                return double.MaxValue;
            }

            var now = _dateTime.Now.Ticks;
            // Example: stored 10:00 and now 10:45 give 45.0. A stored time in the future gives a
            // negative result.
            return new TimeSpan(now - timestamp).TotalMinutes;
        }

        /// <summary>
        /// Gets the local cache.
        /// </summary>
        /// <returns>Local cache if returned from registry, otherwise null.</returns>
        public AgentCache LoadLocalCache()
        {
            _logger.LogDebug("LocalCache: Reading local cache from registry.");

            // Unlike the settings read, a whitespace-only value is not treated as missing here.
            if (!_registry.TryReadValue(RegistryHive.LocalMachine,
                    RegistryPath, LocalCacheValueName, out var cacheJson) || string.IsNullOrEmpty(cacheJson))
            {
                _logger.LogDebug(
                    "LocalCache: local cache key not found from registry. Creating the key.");

                // A new empty cache is written at once so that the value exists on the next load.
                var agentCache = new AgentCache();
                SaveLocalCache(agentCache);
                return agentCache;
            }

            var decryptedLocalCacheJson = Shared.Functions.Cryptography.Decrypt(cacheJson);

            if (!Shared.Functions.Json.TryDeserialize(decryptedLocalCacheJson, out AgentCache cache))
            {
                _logger.LogError(
                    "LocalCache: Local cache could not be read.");

                // The unreadable stored value is left in place and is not overwritten with this
                // fresh cache.
                return new AgentCache();
            }

            _logger.LogDebug("LocalCache: Local cache read successfully.");

            return cache;
        }


        /// <summary>
        /// Serialization, encryption and registry exceptions are caught and logged; a false result
        /// from TryWriteValue is not logged.
        /// </summary>
        public void SaveLocalCache(AgentCache value)
        {
            _logger.LogDebug(Logging.ExecutingContext + ", 0, Writing local cache to registry");
            try
            {
                var dataAsJson = Newtonsoft.Json.JsonConvert.SerializeObject(value);

                string encryptedJson =
                    Shared.Functions.Cryptography.Encrypt(dataAsJson, "", "", "", "", 0, 0);

                if (_registry.TryWriteValue(RegistryHive.LocalMachine,
                    RegistryPath, LocalCacheValueName, encryptedJson))
                {
                    _logger.LogDebug(Logging.ExecutingContext + ", 0, Wrote local cache successfully");
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("LocalCache " + ex.Message);
            }
        }

        /// <summary>
        ///     Gets the report time from the registry.
        /// </summary>
        /// <returns>The report time if found, otherwise <see cref="DateTime.MinValue" />.</returns>
        public DateTime ReportDate
        {
            get
            {
                //Get the last report send time
                if (!_registry.TryReadValue(RegistryHive.LocalMachine,
                        RegistryPath, LastReportSendTimeValueName, out var timestampValue) ||
                    !long.TryParse(timestampValue, out var timestamp))
                {
                    // MinValue signals "never sent" to GetReportAgeMinutes.
                    return DateTime.MinValue;
                }

                return new DateTime(timestamp);
            }
            // The result of TryWriteValue is discarded, so a failed write goes unnoticed.
            set => _registry.TryWriteValue(RegistryHive.LocalMachine,
                RegistryPath, LastReportSendTimeValueName, value.Ticks.ToString());
        }

        /// <summary>
        ///     Gets the report age since the last report send attempt.
        /// </summary>
        /// <remarks>The current time is taken from the date provider with no UTC adjustment.</remarks>
        /// <returns>The age of the report in minutes.</returns>
        public double GetReportAgeMinutes()
        {
            // With no stored report time the age is measured from DateTime.MinValue, which yields
            // a very large number of minutes.
            return (_dateTime.Now - ReportDate).TotalMinutes;
        }

        /// <summary>
        ///     Resets the last update settings time to 0 in the registry.
        /// </summary>
        /// <remarks>This forces the agent to check for new settings on the next check cycle.</remarks>
        public void ResetLastUpdateSettingsTime()
        {
            var hive = RegistryHive.LocalMachine;
            var hkeyPath = RegistryPath;
            var valueName = LastUpdateSettingsTimeValueName;

            // Writes only when a non-empty value already exists. A missing value already yields
            // double.MaxValue minutes and so forces a fetch anyway.
            if (_registry.TryReadValue(hive, hkeyPath, valueName, out var timestampValue) && !string.IsNullOrEmpty(timestampValue))
            {
                // "0" parses as tick 0, so the computed age equals the current ticks in minutes,
                // far beyond any interval.
                _registry.TryWriteValue(hive, hkeyPath, valueName, "0");
            }
        }
    }
}
