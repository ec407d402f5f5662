/*
 * Runs the Privilege Manager agent on two one-shot timers, each of which re-arms itself. Start
 * fires the validation timer at once. Each validation run checks the license and standalone mode,
 * starts the agent timer the first time the product is valid, deregisters the credential provider
 * when it is not, and re-arms itself for an hour later. The agent timer re-arms itself a minute
 * after each run. While the product is valid, it applies gateway settings to local users and
 * groups, sends reports, prunes expired cache entries, and keeps the credential provider
 * registered with its server running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Agent;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.PrivilegeManager.Agent.CredentialProvider;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Shared.Functions.Services;

namespace Obvilix.PrivilegeManager.Agent
{
    internal class PrivilegeManagerAgent : IObvilixAgentPlugin
    {
        /// <summary>
        /// Written by validation runs and read by agent runs, so once the product stops being valid
        /// the agent timer keeps firing but does no work.
        /// </summary>
        internal bool _validProduct;
        /// <summary>
        /// Holds the outcome of the last register or deregister attempt, so registration is retried
        /// on later agent runs until it succeeds.
        /// </summary>
        internal bool _credentialProviderRegistered;
        internal bool _agentSettingsExist;

        private bool _invalidLicenseLogged;
        internal Timer _agentTimer;
        internal Timer _validationTimer;
        private readonly ICredentialProviderServer _credentialProviderServer;
        private readonly ICredentialProviderRegistrar _credentialProviderRegistrar;
        private readonly IDateTimeProvider _dateTime;
        private readonly ISettings _settings;
        private readonly ILocalUsers _localUsers;
        private readonly ILocalGroups _localGroups;
        private readonly IObvilixCoreAgent _obvilixCoreAgent;
        private readonly IReport _report;
        private readonly ILogger<PrivilegeManagerAgent> _logger;
        /// <summary>
        /// Starts at Warning so the first failed check is visible, then drops to Debug so hourly
        /// repeats do not flood the log.
        /// </summary>
        private LogLevel _checkFailLogLevel = LogLevel.Warning;

        public PrivilegeManagerAgent(
            ILogger<PrivilegeManagerAgent> logger,
            IObvilixCoreAgent obvilixCoreAgent,
            IDateTimeProvider dateTime,
            ICredentialProviderServer credentialProviderServer,
            ICredentialProviderRegistrar credentialProviderRegistrar,
            ISettings settings,
            ILocalUsers localUsers,
            ILocalGroups localGroups,
            IReport report)
        {
            _credentialProviderServer = credentialProviderServer;
            _credentialProviderRegistrar = credentialProviderRegistrar;
            _dateTime = dateTime;
            _settings = settings;
            _localUsers = localUsers;
            _localGroups = localGroups;
            _obvilixCoreAgent = obvilixCoreAgent;
            _report = report;
            _logger = logger;
        }

        public Task Start()
        {
            _settings.ResetLastUpdateSettingsTime();

            // Due time 0 with an infinite period fires once immediately; each run re-arms the
            // timer itself, so the next run is scheduled only after the current one finishes.
            _validationTimer = new Timer(RunTimedValidationActions, null, 0, Timeout.Infinite);

            return Task.CompletedTask;
        }

        /// <summary>
        /// async void: no caller catches an exception thrown here. One from the product check can
        /// end the process; the steps after it catch and log their own, and the next run is scheduled.
        /// </summary>
        internal async void RunTimedValidationActions(object e)
        {
            _logger.LogDebug($"{nameof(RunTimedValidationActions)}(): Start.");

            _validProduct = await CheckProductValidity();

            try
            {
                if (_validProduct && _agentTimer == null)
                {
                    _agentTimer = CreateTimer();
                    _agentTimer.Change(0, Timeout.Infinite);
                }

                if (!_validProduct)
                {
                    // A true result from TryDeregisterCredentialProvider means the provider is
                    // gone, so the flag becomes false; a failed deregistration leaves it true.
                    _credentialProviderRegistered = !_credentialProviderRegistrar.TryDeregisterCredentialProvider();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"{nameof(RunTimedValidationActions)}(): Exception while running validation timed event.");
            }

            // run this again after specified interval 
            _validationTimer.Change(3600000, Timeout.Infinite);

            _logger.LogDebug($"{nameof(RunTimedValidationActions)}(): End.");
        }

        private Timer CreateTimer()
        {
            return new Timer(RunTimedAgentActions, null, Timeout.Infinite, Timeout.Infinite);
        }

        internal async void RunTimedAgentActions(object e)
        {
            if (_validProduct)
            {
                await RunPrivilegeManagerAgent();

                // Registration waits until the gateway has sent at least one user or group, and is
                // skipped once it has succeeded.
                if (_agentSettingsExist && !_credentialProviderRegistered)
                {
                    _credentialProviderRegistered = _credentialProviderRegistrar.TryRegisterCredentialProvider();
                }

                if (_credentialProviderRegistered && !_credentialProviderServer.IsRunning) // server may have stopped for some reason
                {
                    _credentialProviderServer.Start();
                }
            }

            // ReSharper disable once PossibleNullReferenceException - will never be null, created in RunTimedValidationActions.
            _agentTimer.Change(60000, Timeout.Infinite);
        }

        private async Task<bool> CheckProductValidity()
        {
            // The missing-license message is written only on the first failure. The standalone
            // message below is written on every failure, though at Debug level after the first
            // failure of either kind.
            if (!await _obvilixCoreAgent.IsLicensed(LicenseType.PrivilegeManager))
            {
                if (!_invalidLicenseLogged)
                {
                    _logger.Log(_checkFailLogLevel, "Privilege Manager license not found.");
                    _invalidLicenseLogged = true;
                }

                _checkFailLogLevel = LogLevel.Debug;
                return false;
            }

            if (_obvilixCoreAgent.IsStandalone())
            {
                _logger.Log(_checkFailLogLevel, "Privilege Manager cannot support standalone mode.");
                _checkFailLogLevel = LogLevel.Debug;
                return false;
            }

            return true;
        }

        internal async Task RunPrivilegeManagerAgent()
        {
            _logger.LogDebug($"{nameof(RunPrivilegeManagerAgent)}(): Start.");

            try
            {
                //Get new settings from Agent Gateway
                var receivedSettings = await _settings.GetAgentSettingsAsync();
                // Returning here also skips the cache pruning below until settings arrive.
                if (receivedSettings == null)
                {
                    _logger.LogDebug($"{nameof(RunPrivilegeManagerAgent)}(): No settings found.");
                    return;
                }

                // Any user or group counts. With neither, local accounts are left untouched and
                // reportUsers stays empty.
                _agentSettingsExist = receivedSettings.Users.Any() || receivedSettings.Groups.Any();

                var reportUsers = new List<ReportUser>();
                if (_agentSettingsExist)
                {
                    // Local users
                    _localUsers.UpdateUsers(receivedSettings, out reportUsers);

                    // Local groups
                    _localGroups.UpdateGroups(receivedSettings);

                    // Save regenerate bit from local cache
                    if (reportUsers.Count > 0)
                    {
                        _logger.LogDebug($"{nameof(RunPrivilegeManagerAgent)}(): The password of some local user account was regenerated. Disabling regenerate bit from cached settings.");
                        _settings.SaveNewSettings(receivedSettings, _dateTime.Now);
                    }
                }

                // A report goes out when the last one is older than the configured interval or
                // when any password was regenerated; for example, an interval of 60 with a report
                // age of 75 minutes sends one.
                if (receivedSettings.ClientSettings.SendReportInterval < _settings.GetReportAgeMinutes() || reportUsers.Count > 0)
                {
                    _logger.LogDebug($"{nameof(RunPrivilegeManagerAgent)}(): Sending report.");
                    await _report.SendReport(_localGroups.GetLocalGroupReport(), _localUsers.GetLocalUserReport(reportUsers));
                }

                //clear managed users from local cache if there are any users
                var agentCache = _settings.LoadLocalCache();

                // Pruning and saving happen only when the cache has entries, so an empty cache is
                // not rewritten.
                if (agentCache.ManagedUsers.Any())
                {
                    agentCache.ClearExpiredUsers(_dateTime.Now);
                    _settings.SaveLocalCache(agentCache);
                }
            }
            catch (Exception ex)
            {
                // A failure in one step abandons the remaining steps for this run; the next timer
                // run starts again from the top.
                _logger.LogError(ex, $"{nameof(RunPrivilegeManagerAgent)}(): Exception while running Privilege Manager timed event.");
            }

            _logger.LogDebug($"{nameof(RunPrivilegeManagerAgent)}(): End.");
        }
    }
}
