/*
 * Keeps an agent connected to a server SignalR hub and runs the actions the server pushes to it.
 * Start sets a run flag once, then polls every 30 seconds and calls SetupConnection whenever there
 * is no connection or it is disconnected. SetupConnection holds a semaphore, waits for a rate
 * limiter lease, builds a MessagePack hub connection, registers the RunActionStreamed and
 * CancelAction handlers and starts it, retrying until it connects. A pushed action's signed
 * manifest is validated and handed to the action runner. Its results stream back through a queue
 * while a background task pulls inputs from the hub's GetInputs stream, and _jobMappings links
 * runner job ids to server job ids so CancelAction can find them.
 */
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.Http.Connections.Client;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Analytics;
using Obvilix.Core.Agent.Client;
using Obvilix.Core.Agent.Client.Authentication;
using Obvilix.Core.Common.Collections;
using Obvilix.Core.Common.RateLimiting;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Exceptions;
using Obvilix.Core.Plugins.Base.Services.Actions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.RateLimiting;
using System.Threading.Tasks;

namespace Obvilix.Core.Agent.SignalR
{
    /// <summary>
    /// Signal R Client for ObvilixServer
    /// </summary>
    internal class SignalRClient : ISignalRClient
    {
        /// <summary>
        /// Checks the signed action manifest before anything is run; a failed check is reported to
        /// the server as a failure result instead of running the action.
        /// </summary>
        private readonly IManifestValidator<ObvilixAction> _obvilixActionValidator;
        /// <summary>
        /// Checks each signed input manifest read from the GetInputs stream; the first failure ends
        /// input forwarding for that job.
        /// </summary>
        private readonly IManifestValidator<HubInputParameter> _hubInputParameterValidator;
        private readonly AgentConnectionOptions _agentConnectionOptions;
        private readonly IObvilixActionRunner _actionRunner;
        private readonly ILogger<SignalRClient> _logger;
        private readonly ILoggerProvider _loggerProvider;
        private readonly IAccessTokenProvider _accessTokenProvider;
        private readonly BackOffRateLimiter _rateLimiter;
        private readonly IConfiguration _configuration;
        private readonly IAnalyticsClient _analyticsClient;
        private const string HubUrl = "api/internal/core/AgentGateway/Hubs/Agent";
        /// <summary>
        /// Replaced with a newly built connection on every connection attempt, so handlers and
        /// events are attached to each new instance.
        /// </summary>
        private HubConnection _connection;
        /// <summary>
        /// Set by Start and cleared by Stop; the Start loop and Connection_Closed read it to decide
        /// whether to keep reconnecting.
        /// </summary>
        private bool _run;
        /// <summary>
        /// Keyed by the job id the action runner returns, with the server's job id in the value;
        /// CancelAction searches the values to map a server id back to runner jobs.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, ClientJob> _jobMappings = new ConcurrentDictionary<Guid, ClientJob>();
        /// <summary>
        /// Guards only the check-and-set of _run, so two concurrent Start calls cannot both enter
        /// the polling loop.
        /// </summary>
        private readonly SemaphoreSlim _startSemaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Serialises SetupConnection between the Start loop and Connection_Closed, which can both
        /// try to reconnect at the same time.
        /// </summary>
        private readonly SemaphoreSlim _connectionSemaphore = new SemaphoreSlim(1, 1);
        private bool _useAnalytics;

        public event EventHandler Connected;
        public event EventHandler Reconnected;
        /// <summary>
        /// Raised both when the connection starts reconnecting and when it closes, so subscribers
        /// may see it more than once per outage.
        /// </summary>
        public event EventHandler Disconnected;
        /// <summary>
        /// The analytics client is optional and may be null; every use of it goes through a
        /// null-conditional call.
        /// </summary>
        public SignalRClient(IManifestValidator<ObvilixAction> obvilixActionValidator, 
            IManifestValidator<HubInputParameter> hubInputParameterValidator,
            IAccessTokenProvider accessTokenProvider, 
            ILoggerProvider loggerProvider,
            IObvilixActionRunner actionRunner,
            ILogger<SignalRClient> logger,
            AgentConnectionOptions agentConnectionOptions,
            BackOffRateLimiter rateLimiter,
            IConfiguration configuration,
            IAnalyticsClient analyticsClient = null)
        {
            _obvilixActionValidator = obvilixActionValidator;
            _hubInputParameterValidator = hubInputParameterValidator;
            _accessTokenProvider = accessTokenProvider;
            _loggerProvider = loggerProvider;
            _actionRunner = actionRunner;
            _logger = logger;
            _agentConnectionOptions = agentConnectionOptions;
            _rateLimiter = rateLimiter;
            _configuration = configuration;
            _analyticsClient = analyticsClient;
        }

        /// <summary>
        /// Clears _run before stopping, so the Closed event raised by StopAsync does not start a
        /// reconnect, and the Start loop exits at its next check, up to 30 seconds later.
        /// </summary>
        public Task Stop()
        {
            _run = false;

            return _connection.StopAsync();
        }

        /// <summary>
        /// The returned task completes only after Stop clears _run, so it stays pending for as long
        /// as the agent runs; a second call made while running returns at once.
        /// </summary>
        public async Task Start()
        {
            var entered = false;
            try
            {
                await _startSemaphore.WaitAsync();
                entered = true;

                if (_run)
                {
                    _logger?.LogDebug("Already running, returning");
                    return;
                }

                _run = true;
            }
            finally
            {
                // Releases only if the wait succeeded, so an exception before entry cannot release
                // a slot this call never held.
                if (entered)
                {
                    _startSemaphore.Release();
                }
            }

            while (_run)
            {
                // While Connection_Closed is waiting its 5 seconds, this check can also see
                // Disconnected; the connection semaphore makes the two callers run one after the
                // other, and the second one finds the connection already Connected.
                if (_connection == null || _connection.State == HubConnectionState.Disconnected)
                {
                    try
                    {
                        // A missing token provider ends Start with an exception that reaches its
                        // caller.
                        if (_accessTokenProvider == null)
                        {
                            throw new Exception("ObvilixAgent.Start() - accessTokenProvider is null");
                        }
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }

                    await SetupConnection();
                }

                await Task.Delay(30 * 1000);
            }
        }

        /// <summary>
        /// <inheritdoc cref="ISignalRClient"/>
        /// </summary>
        /// <returns>An awaitable task</returns>
        private async Task SetupConnection()
        {
            var entered = false;
            try
            {
                _logger?.LogDebug("SetupConnection() - Waiting for connection semaphore");
                await _connectionSemaphore.WaitAsync();
                entered = true;
                _logger?.LogDebug("SetupConnection() - Connection semaphore acquired");

                // Read after taking the semaphore, so a caller that waited behind a successful
                // reconnect skips the loop instead of building a second connection.
                var connectionAvailable = _connection?.State == HubConnectionState.Connected;
                _logger?.LogDebug("SetupConnection() - Current connection state {state}", _connection?.State.ToString() ?? "null");
                while (!connectionAvailable)
                {
                    _logger?.LogDebug("SetupConnection() - Acquiring rate limiter lease");
                    // A new lease is requested for each attempt, and `using` releases it at the
                    // end of that loop iteration, including when the iteration ends through
                    // `continue`.
                    using var lease = await _rateLimiter.AcquireAsync();
                    if (lease.IsAcquired)
                    {
                        _logger?.LogDebug("SetupConnection() - Rate limiter lease acquired");

                        try
                        {
                            _logger?.LogInformation("SetupConnection() - Start - ServerUri: {uri}", _agentConnectionOptions.AgentGatewayUri);

                            var hubUri = new Uri(new Uri(_agentConnectionOptions.AgentGatewayUri), HubUrl);

                            try
                            {
                                // The typeless contractless resolver serialises types without
                                // MessagePack attributes and carries type information; allowing
                                // assembly version mismatch lets those types resolve when the
                                // assembly versions on each side differ.
                                _connection = new HubConnectionBuilder()
                                    .WithUrl(hubUri, options => ConfigureHttpOptions(options))
                                    .AddMessagePackProtocol(options =>
                                    {
                                        options.SerializerOptions = options.SerializerOptions
                                            .WithResolver(MessagePack.Resolvers.TypelessContractlessStandardResolver.Instance)
                                            .WithAllowAssemblyVersionMismatch(true);
                                    })
                                    .ConfigureLogging(x =>
                                    {
                                        // The main path logs through the application
                                        // configuration, the console and the injected provider.
                                        x.AddConfiguration(_configuration);
                                        x.AddSimpleConsole(x =>
                                        {
                                            x.IncludeScopes = true;
                                        });
                                        x.AddProvider(_loggerProvider);
                                    })
                                    .Build();
                            }
                            catch (UriFormatException)
                            {
                                // Falls back to building the hub address from an explicit relative
                                // Uri; on this path the connection logs only to the console.
                                _logger?.LogInformation("SetupConnection() - HubConnection creation failed with uri: {hubUri}. Trying again using relative Uri formatting.", hubUri.AbsoluteUri);

                                var baseUri = new Uri(_agentConnectionOptions.AgentGatewayUri);
                                var relativeUri = new Uri(HubUrl, UriKind.Relative);
                                var hubUriRelative = new Uri(baseUri, relativeUri);

                                _logger?.LogInformation("SetupConnection() - Attempting to build HubConnection with uri: " + hubUriRelative);
                                _connection = new HubConnectionBuilder()
                                    .WithUrl(hubUriRelative, options => ConfigureHttpOptions(options))
                                    .AddMessagePackProtocol(options =>
                                    {
                                        options.SerializerOptions = options.SerializerOptions
                                            .WithResolver(MessagePack.Resolvers.TypelessContractlessStandardResolver.Instance)
                                            .WithAllowAssemblyVersionMismatch(true);
                                    })
                                    .ConfigureLogging(x =>
                                    {
                                        x.AddSimpleConsole(x =>
                                        {
                                            x.IncludeScopes = true;
                                        });
                                    })
                                    .Build();
                            }

                            // Handlers are registered before StartAsync, so server invocations
                            // that arrive right after connecting already have a target; the names
                            // must match what the server invokes.
                            _connection.On<Manifest<ObvilixAction>, Guid>("RunActionStreamed", (action, jobId) => RunActionStreamedProxy(action, jobId));
                            _connection.On<Guid>("CancelAction", (guid) => CancelAction(guid));

                            // Closed drives this class's own reconnect path; Reconnecting and
                            // Reconnected only raise the public events.
                            _connection.Closed += Connection_Closed;
                            _connection.Reconnecting += Connection_Reconnecting;
                            _connection.Reconnected += Connection_Reconnected;

                            _logger?.LogDebug("SetupConnection() - Starting HubConnection");
                            // The 30-minute token limits how long one start attempt may take
                            // before it fails and the loop tries again.
                            await _connection.StartAsync(new CancellationTokenSource(TimeSpan.FromMinutes(30)).Token);

                            connectionAvailable = true;

                            Connected?.Invoke(this, EventArgs.Empty);

                            _logger?.LogInformation($"SetupConnection() - Connected to " + _agentConnectionOptions.AgentGatewayUri);

                            // Success is reported to the rate limiter only after StartAsync
                            // returns and the Connected event has been raised.
                            _rateLimiter.TrackResponse(true);
                        }
                        catch (HttpRequestException httpRequestException)
                        {
                            // When the HTTP failure wraps a WebException, only its status is
                            // logged at error level; the full exception goes to debug.
                            if (httpRequestException.InnerException is WebException innerException)
                            {
                                _logger?.LogError("SetupConnection() - Failed to connect to server (" + innerException.Status.ToString() + ")");
                            }
                            else
                            {
                                _logger?.LogError("SetupConnection() - Failed to connect to server (" + httpRequestException.ToString() + ")");
                            }
                            _logger?.LogDebug(httpRequestException, "SetupConnection() - HttpRequestException thrown trying to setup connection: ");
                            // Each failure is reported before `continue` sends the loop back to
                            // request a new lease for the next attempt.
                            _rateLimiter.TrackResponse(false);
                            continue;
                        }
                        catch (Exception exception)
                        {
                            _logger?.LogError(exception, "SetupConnection() - Exception thrown trying to setup connection: ");
                            _rateLimiter.TrackResponse(false);
                            continue;
                        }
                    }
                    else if (lease.TryGetMetadata(MetadataName.RetryAfter, out TimeSpan retryAfter))
                    {
                        // When the limiter supplies RetryAfter metadata, that delay is used, for
                        // example 2.5 seconds becomes a 2500 ms wait; otherwise the loop waits a
                        // fixed 5 seconds.
                        _logger?.LogDebug("SetupConnection() - Rate limiter lease not acquired, retrying in {milliseconds}ms",
                            retryAfter.TotalMilliseconds);

                        await Task.Delay((int)retryAfter.TotalMilliseconds);
                    }
                    else
                    {
                        _logger?.LogDebug("SetupConnection() - Rate limiter lease not acquired, retrying in 5sec");

                        await Task.Delay(5000);
                    }
                }

               _logger?.LogDebug("SetupConnection() - End");
            }
            finally
            {
                if (entered)
                {
                    _logger?.LogDebug("SetupConnection() - Releasing connection semaphore");
                    _connectionSemaphore.Release();
                }
            }
         }

        private void ConfigureHttpOptions(HttpConnectionOptions options)
        {
            // SignalR calls this delegate whenever it needs a token, so a fresh token is fetched
            // on each connect rather than captured once.
            options.AccessTokenProvider = () => Task.FromResult(_accessTokenProvider.GetAccessToken());

            if (_agentConnectionOptions.ForceWebSockets)
            {
                // Skipping negotiation is only valid when WebSockets is the sole transport, so
                // these two settings must change together.
                options.SkipNegotiation = true;
                options.Transports = HttpTransportType.WebSockets;
            }
        }

        private Task Connection_Reconnected(string arg)
        {
            Reconnected?.Invoke(this, EventArgs.Empty);
            _logger?.LogInformation("Reconnected");
            return Task.CompletedTask;
        }

        private Task Connection_Reconnecting(Exception arg)
        {
            Disconnected?.Invoke(this, EventArgs.Empty);
            _logger?.LogError(arg, "Reconnecting");
            return Task.CompletedTask;
        }

        /// <summary>
        /// Runs from the connection's Closed event; if the agent is still running, it reports a
        /// failure, waits 5 seconds and reconnects, otherwise it only logs.
        /// </summary>
        private async Task Connection_Closed(Exception arg)
        {
            Disconnected?.Invoke(this, EventArgs.Empty);
            _logger?.LogInformation("ConnectionClosed() - " + arg?.ToString());
            if (_run)
            {
                _rateLimiter.TrackResponse(false);
                await Task.Delay(5000);

                _logger?.LogInformation("ConnectionClosed() - Reconnecting");
                await SetupConnection();
            }
            else
            {
                _logger?.LogInformation("ConnectionClosed() - Run is false, returning");
            }
        }

        /// <summary>
        /// Validates the action, starts it in the runner with callbacks that feed a ResultQueue,
        /// streams that queue to the server as SendUpdateStreamed, waits up to six hours for
        /// completion and then sends ActionComplete.
        /// </summary>
        private async Task RunActionStreamed(Manifest<ObvilixAction> action, Guid jobId)
        {
            _logger?.LogInformation("RunActionStreamed()");

            if (_useAnalytics)
            {
                _analyticsClient?.TrackEvent("RunActionStreamed", action.Data.Plugin + " : " + action.Data.Name,
                new Dictionary<string, string>());
            }

            // When validation fails, the action is never passed to the runner; the server receives
            // one failure envelope and ActionComplete for the same job id.
            if (!_obvilixActionValidator.Validate(action))
            {
                if (_useAnalytics)
                {
                    _analyticsClient?.TrackEvent("RunActionStreamed", "Signature Validation Failed",
                            new Dictionary<string, string>());
                }

                _logger?.LogError("RunActionStreamed() - Signature validation failed");
                _logger?.LogDebug("Created: {Created}", action.Created);
                _logger?.LogDebug("Id: {Id}", action.Id);
                _logger?.LogDebug("Gateway:{Gateway}", _agentConnectionOptions.AgentGatewayUri);
                _logger?.LogDebug("SerializedVersion: {SerializedVersion}", action.SerializedVersion);
                _logger?.LogDebug("Signature: {Signature}", Convert.ToBase64String(action.Signature));
                _logger?.LogDebug("Plugin: {Plugin}", action.Data.Plugin);
                _logger?.LogDebug("ActionName: {ActionName}", action.Data.Name);
                _logger?.LogDebug("ParameterCount: {ParameterCount}", action.Data.Parameters.Count);

                var results = new List<ObvilixResultEnvelope>
                {
                    new ObvilixResultEnvelope
                    {
                        // No input was processed, so the failure envelope carries no parameters.
                        InputParameters = null,
                        Result = ObvilixResult.Failure("Signature validation failed")
                    }
                };

                await _connection.SendAsync("SendUpdateStreamed", jobId, results.ToAsyncEnumerable());

                await _connection.SendAsync("ActionComplete", jobId);

                return;
            }

            // Progress callbacks add results to this queue and the completion callback marks it
            // done; GetResults is the sequence streamed to the hub and WaitComplete blocks until
            // that completion.
            using var resultQueue = new ResultQueue();

            try
            {
                // The runner returns its own job id, which differs from the server's jobId and is
                // needed both for inputs and for cancellation.
                var parentJobId = await _actionRunner.RunActionStreamed(
                    action.Data.Plugin,
                    action.Data.Name,
                    result =>
                    {
                        _logger?.LogTrace("clientActionProgress(" + action.Data.Plugin + " : " + action.Data.Name + ") - Start");

                        resultQueue.Enqueue(result.DataStreamed);

                        return Task.CompletedTask;
                    },
                    completeEvent =>
                    {
                        _logger?.LogDebug("clientActionComplete(" + action.Data.Plugin + " : " + action.Data.Name + ", " + completeEvent.JobId + ") - Start");

                        resultQueue.Complete();

                        return Task.CompletedTask;
                    });

                // Recorded before inputs are pumped, so a CancelAction arriving from now on can
                // find this job.
                _jobMappings[parentJobId] = new ClientJob()
                {
                    JobID = jobId
                };

                // The input pump is started without being awaited, so inputs can flow while
                // results are being streamed back; exceptions inside it are not observed here.
                _ = Task.Run(async () => { await AddInputsToStreamedJob(jobId, parentJobId, action); });
                // The result sequence is passed as a stream argument, then the method waits up to
                // six hours for the runner's completion callback before pausing one second and
                // sending ActionComplete.
                await _connection.SendAsync("SendUpdateStreamed", jobId, resultQueue.GetResults());
                await resultQueue.WaitComplete(TimeSpan.FromHours(6));
                await Task.Delay(1000);
                await _connection.SendAsync("ActionComplete", jobId);
            }
            catch (InvalidLicenseException)
            {
                await _connection.SendAsync("SendUpdateStreamed", jobId, resultQueue.GetResults());
                await resultQueue.WaitComplete(TimeSpan.FromHours(6));
                await Task.Delay(1000);
                await _connection.SendAsync("ActionComplete", jobId);
                throw;
            }

            resultQueue.Dispose();
        }

        /// <summary>
        /// Reads signed input manifests from the server's GetInputs stream for jobId and forwards
        /// each valid one to the runner under parentJobId; when the stream ends, it tells the
        /// runner that no more inputs will come.
        /// </summary>
        private async Task AddInputsToStreamedJob(
            Guid jobId,
            Guid? parentJobId,
            Manifest<ObvilixAction> action)
        {
            // Callers always pass a value here, so reading .Value does not throw in the shown
            // flow.
            _logger?.LogDebug("addInputsToStreamedJob(rmsJobId: " + jobId + ", parentJobId: " + parentJobId.Value + "): Start");

            var channel = await _connection.StreamAsChannelAsync<Manifest<HubInputParameter>>("GetInputs", jobId);
            // WaitToReadAsync returns false once the server completes the stream; the inner
            // TryRead loop drains everything already buffered before waiting again.
            while(await channel.WaitToReadAsync())
            {
                while(channel.TryRead(out var input))
                {
                    // The first invalid input sends a failure envelope carrying that input's
                    // parameters and ActionComplete, then returns without calling
                    // CompleteStreamedInputs.
                    if (!_hubInputParameterValidator.Validate(input))
                    {
                        _logger?.LogDebug("Signature validation failed");
                        _logger?.LogDebug("Created: {Created}", input.Created);
                        _logger?.LogDebug("Id: {Id}", input.Id);
                        _logger?.LogDebug("SerializedVersion: {SerializedVersion}", input.SerializedVersion);
                        _logger?.LogDebug("Signature: {Signature}", Convert.ToBase64String(input.Signature));
                        _logger?.LogDebug("Index: {Index}", input.Data.Index);
                        _logger?.LogDebug("ParameterCount: {ParameterCount}", input.Data.Parameters.Count);

                        var results = new List<ObvilixResultEnvelope>();

                        results.Add(new ObvilixResultEnvelope
                        {
                            InputParameters = input?.Data?.Parameters,
                            Result = ObvilixResult.Failure("Signature validation failed")
                        });

                        await _connection.SendAsync("SendUpdateStreamed", jobId, results.ToAsyncEnumerable());

                        await _connection.SendAsync("ActionComplete", jobId);

                        return;
                    }

                    // Inputs without Data pass validation but are skipped instead of being
                    // forwarded.
                    if (input?.Data != null)
                    {
                        _actionRunner.AddStreamedInput(
                            parentJobId.Value,
                            action.Data.Plugin,
                            action.Data.Name,
                            input.Data.Parameters);
                    }
                }
            }

            _actionRunner.CompleteStreamedInputs(parentJobId.Value);
            _logger?.LogDebug("addInputsToStreamedJob(rmsJobId: " + jobId + ", parentJobId: " + parentJobId.Value + "): Complete");

        }

        /// <summary>
        /// Abstraction for complex Task method
        /// </summary>
        /// <param name="action">The DigitallySigned Obvilix Action</param>
        /// <param name="jobId">The id of the job on the server</param>
        private void RunActionStreamedProxy(Manifest<ObvilixAction> action, Guid jobId)
        {
            // The hub handler stays synchronous: the action task is started and discarded, so the
            // invocation returns immediately and success is reported to the rate limiter whatever
            // the action's outcome.
            _ = RunActionStreamed(action, jobId);
            _rateLimiter.TrackResponse(true);
        }

        private void CancelAction(Guid guid)
        {
            _logger?.LogInformation("CancelAction()");

            // The map is keyed by runner job id, so a server id is found by scanning every entry;
            // each matching runner job is cancelled, and an unknown id cancels nothing but still
            // reports success.
            foreach (var j in _jobMappings)
            {
                if (j.Value.JobID == guid)
                {
                    _actionRunner.CancelAction(j.Key);
                }
            }
            _rateLimiter.TrackResponse(true);
        }
    }
}
