using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.SignalR;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.ConsoleExtension.Client
{
    /// <summary>
    /// Runs server plugin actions on the Obvilix management server over its user hub (SignalR); the rest
    /// (actions, licences, permissions, server information) over <see cref="RmsHttpClient"/>.
    /// An action is started with <see cref="UserHubMethodNames.RunActionStreamed"/>, which answers the job id;
    /// its results are read with <see cref="UserHubMethodNames.GetResultsFromIndex"/> until
    /// <see cref="UserHubMethodNames.ActionComplete"/> reports the job done.
    /// </summary>
    public class SignalrObvilixClient : IObvilixClient
    {
        private const string HubPath = "api/internal/core/ManagementServer/Hubs/User";
        private static readonly TimeSpan PollInterval = TimeSpan.FromMilliseconds(250);

        private readonly IHubConnectionWrapperBuilder _hubConnectionBuilder;
        private readonly ISignalRReconnectService _reconnectService;
        private readonly IObvilixServerUrlProvider _urlProvider;
        private readonly RmsHttpClient _httpClient;
        private readonly ILogger<SignalrObvilixClient> _logger;
        private readonly SemaphoreSlim _connectionLock = new(1, 1);
        private IHubConnectionWrapper _connection;
        private Guid? _lastJobId;

        public SignalrObvilixClient(IHubConnectionWrapperBuilder hubConnectionBuilder, ISignalRReconnectService reconnectService,
            IObvilixServerUrlProvider urlProvider, RmsHttpClient httpClient, ILogger<SignalrObvilixClient> logger)
        {
            _hubConnectionBuilder = hubConnectionBuilder;
            _reconnectService = reconnectService;
            _urlProvider = urlProvider;
            _httpClient = httpClient;
            _logger = logger;
        }

        public event EventHandler<ObvilixActionErrorEventArgs>? ActionError;

        public event EventHandler<ObvilixActionProgressEventArgs>? ActionProgress;

        public event EventHandler<ObvilixActionCompleteEventArgs>? ActionComplete;

        public event EventHandler? ActionCommunicationFailure;

        public Task<IEnumerable<ObvilixPluginAction>> GetActions()
        {
            return _httpClient.GetActions();
        }

        public async Task<IEnumerable<ObvilixResultEnvelope>> RunAction(string plugin, string action,
            List<Dictionary<string, object>>? parameters = null,
            Action<ObvilixResultEnvelope>? actionProgress = null,
            Action<ObvilixResultEnvelope>? actionError = null)
        {
            var results = new List<ObvilixResultEnvelope>();
            Guid jobId;
            try
            {
                var connection = await GetConnection();
                jobId = await connection.InvokeCoreAsync<Guid>(UserHubMethodNames.RunActionStreamed,
                    new object[] { plugin, action, parameters ?? new List<Dictionary<string, object>>() });
                _lastJobId = jobId;

                var index = ObvilixResultEnvelope.StartingIndex;
                var complete = false;
                while (!complete)
                {
                    // Read the completion state before the results, so no result after it is missed.
                    complete = await connection.InvokeCoreAsync<bool>(UserHubMethodNames.ActionComplete, new object[] { jobId });
                    var envelopes = await connection.InvokeCoreAsync<List<ObvilixResultEnvelope>>(
                        UserHubMethodNames.GetResultsFromIndex, new object[] { jobId, index });
                    foreach (var envelope in envelopes ?? new List<ObvilixResultEnvelope>())
                    {
                        index++;
                        results.Add(envelope);
                        Report(jobId, envelope, actionProgress, actionError);
                    }

                    if (!complete)
                    {
                        await Task.Delay(PollInterval);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "RunAction() - {Plugin}.{Action} failed to communicate with the server.", plugin, action);
                ActionCommunicationFailure?.Invoke(this, EventArgs.Empty);
                throw;
            }

            ActionComplete?.Invoke(this, new ObvilixActionCompleteEventArgs { JobId = jobId });
            return results;
        }

        public async Task CancelAction(Guid action)
        {
            var connection = await GetConnection();
            await connection.InvokeCoreAsync(UserHubMethodNames.CancelAction, new object[] { action });
        }

        public Task CancelLastAction()
        {
            return _lastJobId.HasValue ? CancelAction(_lastJobId.Value) : Task.CompletedTask;
        }

        public async Task<ServerInformation?> GetServerInformation()
        {
            return await _httpClient.GetServerInformation();
        }

        public async Task<IEnumerable<ObvilixLicenseTypeStatus>?> GetLicenseStatus()
        {
            return await _httpClient.GetLicenseStatus();
        }

        public async Task<UserPermissions?> GetPermissions()
        {
            return await _httpClient.GetPermissions();
        }

        public async Task<bool> Test()
        {
            try
            {
                await _httpClient.Test(_urlProvider.GetServerUri());
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Test() - The management server did not answer.");
                return false;
            }
        }

        private void Report(Guid jobId, ObvilixResultEnvelope envelope, Action<ObvilixResultEnvelope>? actionProgress, Action<ObvilixResultEnvelope>? actionError)
        {
            if (envelope?.Result == null)
            {
                return;
            }

            if (envelope.Result.IsSuccessful)
            {
                actionProgress?.Invoke(envelope);
                ActionProgress?.Invoke(this, new ObvilixActionProgressEventArgs { JobId = jobId, Result = envelope.Result.Result, InputParameters = envelope.InputParameters });
            }
            else
            {
                actionError?.Invoke(envelope);
                ActionError?.Invoke(this, new ObvilixActionErrorEventArgs
                {
                    JobId = jobId,
                    ErrorMessage = envelope.Result.ErrorMessage,
                    StackTrace = envelope.Result.StackTrace,
                    ErrorURL = envelope.Result.ErrorUrl,
                    Result = envelope.Result.Result,
                    InputParameters = envelope.InputParameters
                });
            }
        }

        private async Task<IHubConnectionWrapper> GetConnection()
        {
            await _connectionLock.WaitAsync();
            try
            {
                if (_connection == null)
                {
                    var serverUri = new Uri(_urlProvider.GetServerUri().TrimEnd('/') + "/");
                    _connection = _hubConnectionBuilder.CreateHubConnectionWrapper(new Uri(serverUri, HubPath));
                }

                if (_connection.State != Microsoft.AspNetCore.SignalR.Client.HubConnectionState.Connected)
                {
                    var result = await _reconnectService.AttemptReconnect(_connection);
                    if (!result.IsSuccess)
                    {
                        throw new InvalidOperationException("Unable to connect to the Obvilix management server.");
                    }

                    await _connection.InvokeCoreAsync(UserHubMethodNames.RegisterAsConsoleExtension, Array.Empty<object>());
                }

                return _connection;
            }
            finally
            {
                _connectionLock.Release();
            }
        }
    }
}
