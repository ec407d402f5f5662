using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Services.Licensing;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Services.Actions;

namespace Obvilix.Core.ConsoleExtension.Client
{
    /// <summary>
    /// Runs server plugin actions inside the console process through the plugin framework's action engine,
    /// for consoles without a management server.
    /// </summary>
    public class SelfHostedObvilixClient : IObvilixClient
    {
        private readonly IObvilixActionRunner _actionRunner;
        private readonly IObvilixActionService _actionService;
        private readonly ILicenseClient _licenseClient;
        private readonly IPermissionService _permissionService;
        private readonly IVersionProvider _versionProvider;
        private readonly ILogger<SelfHostedObvilixClient> _logger;
        private Guid? _lastJobId;

        public SelfHostedObvilixClient(IObvilixActionRunner actionRunner, IObvilixActionService actionService,
            ILicenseClient licenseClient, IPermissionService permissionService, IVersionProvider versionProvider,
            ILogger<SelfHostedObvilixClient> logger)
        {
            _actionRunner = actionRunner;
            _actionService = actionService;
            _licenseClient = licenseClient;
            _permissionService = permissionService;
            _versionProvider = versionProvider;
            _logger = logger;
        }

        public event EventHandler<ObvilixActionErrorEventArgs>? ActionError;

        public event EventHandler<ObvilixActionProgressEventArgs>? ActionProgress;

        public event EventHandler<ObvilixActionCompleteEventArgs>? ActionComplete;

        public event EventHandler? ActionCommunicationFailure;

        public Task<IEnumerable<ObvilixPluginAction>> GetActions()
        {
            return Task.FromResult(_actionService.GetActions());
        }

        public async Task<IEnumerable<ObvilixResultEnvelope>> RunAction(string plugin, string action,
            List<Dictionary<string, object>>? parameters = null,
            Action<ObvilixResultEnvelope>? actionProgress = null,
            Action<ObvilixResultEnvelope>? actionError = null)
        {
            // An action without parameter sets runs once, without parameters.
            if (parameters == null || parameters.Count == 0)
            {
                parameters = new List<Dictionary<string, object>> { new Dictionary<string, object>() };
            }

            var results = new ConcurrentQueue<ObvilixResultEnvelope>();
            var completion = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

            Task OnProgress(ActionProgressEventArgs args)
            {
                var envelopes = new List<ObvilixResultEnvelope>();
                if (args.DataStreamed?.Result != null)
                {
                    envelopes.Add(args.DataStreamed);
                }

                if (args.Data != null)
                {
                    envelopes.AddRange(args.Data.Where(e => e?.Result != null));
                }

                foreach (var envelope in envelopes)
                {
                    results.Enqueue(envelope);
                    if (envelope.Result.IsSuccessful)
                    {
                        actionProgress?.Invoke(envelope);
                        ActionProgress?.Invoke(this, new ObvilixActionProgressEventArgs
                        {
                            JobId = args.JobId,
                            Result = envelope.Result.Result,
                            InputParameters = envelope.InputParameters
                        });
                    }
                    else
                    {
                        actionError?.Invoke(envelope);
                        ActionError?.Invoke(this, new ObvilixActionErrorEventArgs
                        {
                            JobId = args.JobId,
                            ErrorMessage = envelope.Result.ErrorMessage,
                            StackTrace = envelope.Result.StackTrace,
                            ErrorURL = envelope.Result.ErrorUrl,
                            Result = envelope.Result.Result,
                            InputParameters = envelope.InputParameters
                        });
                    }
                }

                return Task.CompletedTask;
            }

            Task OnComplete(ActionCompleteEventArgs args)
            {
                ActionComplete?.Invoke(this, new ObvilixActionCompleteEventArgs { JobId = args.JobId });
                completion.TrySetResult(true);
                return Task.CompletedTask;
            }

            _logger.LogDebug("RunAction() - {Plugin}.{Action} with {Count} parameter set(s).", plugin, action, parameters.Count);
            _lastJobId = await _actionRunner.RunAction(plugin, action, parameters, OnProgress, OnComplete);
            if (_lastJobId == null)
            {
                return Enumerable.Empty<ObvilixResultEnvelope>();
            }

            await completion.Task;
            return results.ToList();
        }

        public Task CancelAction(Guid action)
        {
            return _actionRunner.CancelAction(action);
        }

        public Task CancelLastAction()
        {
            return _lastJobId.HasValue ? _actionRunner.CancelAction(_lastJobId.Value) : Task.CompletedTask;
        }

        /// <summary>
        /// The console is its own server: its version and licence status.
        /// </summary>
        public async Task<ServerInformation?> GetServerInformation()
        {
            return new ServerInformation
            {
                LicenseStatus = await _licenseClient.GetLicenseStatus(),
                Version = _versionProvider.Version
            };
        }

        public async Task<IEnumerable<ObvilixLicenseTypeStatus>?> GetLicenseStatus()
        {
            return await _licenseClient.GetLicenseStatus();
        }

        public async Task<UserPermissions?> GetPermissions()
        {
            return await _permissionService.GetPermissions();
        }

        public Task<bool> Test()
        {
            return Task.FromResult(true);
        }
    }
}
