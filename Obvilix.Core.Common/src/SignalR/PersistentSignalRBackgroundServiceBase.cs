/*
 * Runs a hosted background service that keeps one SignalR hub connection alive and sends queued
 * requests through it. ExecuteAsync orders the work: optional prerequisites, a starting event,
 * queue draining, building and starting the connection, then the subclass's main loop until
 * stopping. SetupConnection builds through a scoped IHubConnectionWrapperBuilder, lets the
 * subclass register handlers, hooks Closed and starts via the reconnect service, which
 * Connection_Closed reuses to restart a dropped connection.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.Collections;
using Obvilix.Core.Common.Eventing;
using Obvilix.Core.Common.SignalR.Events;
using Obvilix.Core.Common.SignalR.Requests;
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Obvilix.Core.Common.SignalR;

/// <summary>
/// Maintains a persistent SignalR connection that will reconnect if the connection is lost.
/// </summary>
public abstract class PersistentSignalRBackgroundServiceBase : BackgroundService
{
    protected readonly IEventPublisher _eventPublisher;
    protected readonly PersistentSignalRConnectionOptions _connectionOptions;
    private readonly IPersistentSignalRPrerequisiteService _prerequisiteService;
    private readonly ISignalRReconnectService _reconnectService;
    private readonly IObvilixQueue<ISignalRRequestQueueItem> _requestQueue;
    protected readonly IServiceScopeFactory _serviceScopeFactory;
    protected readonly ILogger _logger;

    /// <summary>
    /// Read by the request loop and the close handler; in this class it is assigned only inside
    /// SetupConnection and is null until the first build.
    /// </summary>
    protected IHubConnectionWrapper _connection;
    /// <summary>
    /// Kept from ExecuteAsync because Connection_Closed, as an event handler, gets no token of its
    /// own and needs it to decide whether to reconnect.
    /// </summary>
    private CancellationToken _cancellationToken;
    /// <summary>
    /// Single-slot semaphore that lets only one SetupConnection run at a time.
    /// </summary>
    private readonly SemaphoreSlim _connectionSemaphore;

    protected PersistentSignalRBackgroundServiceBase(PersistentSignalRConnectionOptions connectionOptions,
        IEventPublisher eventPublisher,
        ISignalRReconnectService reconnectService,
        IObvilixQueue<ISignalRRequestQueueItem> requestQueue,
        IServiceScopeFactory serviceScopeFactory,
        ILogger logger,
        IPersistentSignalRPrerequisiteService prerequisiteService = null)
    {
        _eventPublisher = eventPublisher;
        _connectionOptions = connectionOptions;
        _prerequisiteService = prerequisiteService;
        _reconnectService = reconnectService;
        _requestQueue = requestQueue;
        _serviceScopeFactory = serviceScopeFactory;
        _logger = logger;
        _connectionSemaphore = new SemaphoreSlim(1, 1);
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        _cancellationToken = stoppingToken;

        // wait for any prerequisites to complete
        await WaitForPrerequisites(_cancellationToken);

        _eventPublisher.Publish(new SignalRStartingEvent(DateTimeOffset.UtcNow));

        // start request processing in background
        Task requestProcessingTask = _requestQueue != null ? ProcessRequestsAsync(stoppingToken) : Task.CompletedTask;

        // setup initial connection
        await SetupConnection();

        // start main work loop
        Task workTask = ExecuteAsyncInternal(stoppingToken);

        // wait for all tasks to complete
        await Task.WhenAll(requestProcessingTask, workTask);
    }

    /// <summary>
    /// Does nothing when no prerequisite service was injected; subclasses may override it to wait
    /// on something else.
    /// </summary>
    protected virtual async Task WaitForPrerequisites(CancellationToken stoppingToken)
    {
        if(_prerequisiteService != null)
        {
            await _prerequisiteService.WaitForPrerequisites(stoppingToken);
        }
    }

    private async Task ProcessRequestsAsync(CancellationToken stoppingToken)
    {
        while(!stoppingToken.IsCancellationRequested)
        {
            var item = await _requestQueue.Dequeue(stoppingToken);
            if(item == null)
            {
                continue;
            }

            // Items flagged to wait poll the state every 5,000 ms until it is Connected or
            // stopping is requested; other items go straight to InvokeRequest with whatever
            // _connection holds, which can be null before SetupConnection finishes.
            if(item.WaitForValidConnection)
            {
                while(!stoppingToken.IsCancellationRequested && (_connection == null || _connection.State != HubConnectionState.Connected))
                {
                    await DelayAndCatchCancellation(5_000, stoppingToken);
                }
            }

            // CancellationToken.None means a request already being sent is not cut short by
            // service shutdown.
            await InvokeRequest(item, CancellationToken.None);
        }
    }

    /// <summary>
    /// Override this method to register method handlers
    /// </summary>
    protected abstract Task RegisterHubMethodHandlers(IHubConnectionWrapper connection);

    /// <summary>
    /// Main execution loop for the background service.
    /// </summary>
    protected virtual async Task ExecuteAsyncInternal(CancellationToken stoppingToken)
    {
        // default background service
        try
        {
            // Waits until stopping; swallowing TaskCanceledException lets ExecuteAsync finish
            // normally instead of faulting.
            await Task.Delay(Timeout.Infinite, stoppingToken);
        }
        catch(TaskCanceledException) { }
    }

    // We allow for background serivce to setup the initial connection
    // after setting up any managers etc in an IHostedService
    private async Task SetupConnection()
    {
        try
        {
            _logger.LogDebug("SetupConnection() - Waiting for connection semaphore");

            // With no token passed, a second caller blocks until the current setup releases the
            // slot in the finally below.
            await _connectionSemaphore.WaitAsync();

            _logger.LogDebug("SetupConnection() - Connection semaphore acquired");

            _logger.LogDebug("SetupConnection() - Current connection state {State}", _connection == null ? "null" : _connection.State.ToString());

            if(_connection != null)
            {
                _logger.LogDebug("SetupConnection() - Disposing previous connection");

                await _connection.DisposeAsync();
            }

            try
            {
                _logger.LogInformation("SetupConnection() - Start - ServerUri: {Uri}", _connectionOptions.ServerUri);

                var uri = new Uri(new Uri(_connectionOptions.ServerUri), _connectionOptions.HubUri);

                try
                {
                    _connection = BuildConnection(uri);
                }
                catch(UriFormatException ufe)
                {
                    // Only a UriFormatException from BuildConnection leads to this retry with
                    // HubUri parsed explicitly as relative; a format error while building the
                    // first Uri goes to the outer catch.
                    _logger.LogInformation(ufe, "SetupConnection() - HubConnection creation failed with uri: {HubUri}. Trying again using relative Uri formatting.", uri.AbsoluteUri);

                    var serverUri = new Uri(_connectionOptions.ServerUri);
                    var uriPath = new Uri(_connectionOptions.HubUri, UriKind.Relative); // hub uri doesn't begin with /
                    var hubUri = new Uri(serverUri, uriPath);

                    _logger.LogInformation("SetupConnection() - Attempting to build HubConnection with uri: {Uri}", hubUri);

                    _connection = BuildConnection(hubUri);
                }

                // Handlers are registered before the connection starts, so messages arriving right
                // after start already have a handler.
                await RegisterHubMethodHandlers(_connection);

                _connection.Closed += Connection_Closed;

                _logger.LogDebug("SetupConnection() - Starting HubConnection");

                // The first start goes through the same reconnect service that handles dropped
                // connections.
                await _reconnectService.AttemptReconnect(_connection, _cancellationToken);

                _logger.LogInformation("SetupConnection() - Connected to {ServerUri}", _connectionOptions.ServerUri);
            }
            catch(Exception ex)
            {
                // Any setup failure is logged and swallowed, so ExecuteAsync still goes on to run
                // the main loop.
                _logger.LogError(ex, "SetupConnection() - Exception thrown trying to setup connection: ");
            }

            _logger.LogDebug("SetupConnection() - End");
        }
        finally
        {
            _logger.LogDebug("Releasing connection semaphore");
            _connectionSemaphore.Release();
        }
    }

    /// <summary>
    /// The scope is disposed when this method returns, while the returned wrapper lives on;
    /// overriding lets a subclass supply connections another way.
    /// </summary>
    protected virtual IHubConnectionWrapper BuildConnection(Uri uri)
    {
        using var scope = _serviceScopeFactory.CreateScope();
        var builder = scope.ServiceProvider.GetRequiredService<IHubConnectionWrapperBuilder>();
        return builder.CreateHubConnectionWrapper(uri);
    }

    private async Task Connection_Closed(Exception arg)
    {
        DateTimeOffset disconnectedTime = DateTimeOffset.UtcNow;

        _logger.LogInformation(arg, "ConnectionClosed() - ");

        // Reports the drop to the reconnect service as a failed response before any reconnect
        // attempt.
        _reconnectService.TrackResponse(false);

        if(_logger.IsEnabled(LogLevel.Debug))
        {
            // Walks down InnerException until a SocketException turns up, e.g. AggregateException
            // wrapping IOException wrapping SocketException stops after two steps; with none in
            // the chain nothing extra is logged.
            Exception ex = arg;

            while(ex != null && ex is not SocketException)
            {
                ex = ex.InnerException;
            }

            if(ex is SocketException se)
            {
                _logger.LogDebug("ConnectionClosed() - SocketErrorCode: {SocketErrorCode}", se.SocketErrorCode);
            }
        }

        if(!_cancellationToken.IsCancellationRequested)
        {
            _logger.LogInformation("ConnectionClosed() - Reconnecting");

            // Restarts the existing _connection object instead of going through SetupConnection,
            // so no new connection is built, handlers are not registered again and the semaphore
            // is not taken.
            var retrySummary = await _reconnectService.AttemptReconnect(_connection, _cancellationToken);

            if(retrySummary.IsSuccess)
            {
                DateTimeOffset reconnectedTime = DateTimeOffset.UtcNow;
                _eventPublisher.Publish(new SignalRReconnectedEvent(disconnectedTime, reconnectedTime));

                _logger.LogInformation("ConnectionClosed() - Reconnected");
            }
        }
        else
        {
            _logger.LogDebug("ConnectionClosed() - CancellationToken cancelled, not attempting to reconnect.");
        }
    }

    /// <summary>
    /// Used by this class and by subclasses: cancellation just ends the delay early instead of
    /// throwing.
    /// </summary>
    protected static async Task DelayAndCatchCancellation(int delayMs, CancellationToken stoppingToken)
    {
        try
        {
            await Task.Delay(delayMs, stoppingToken);
        }
        catch(TaskCanceledException) { }
    }

    private async Task InvokeRequest(ISignalRRequestQueueItem signalRRequest, CancellationToken stoppingToken)
    {
        try
        {
            // Errors are logged with the hub method name and swallowed, so one failing item does
            // not stop the request loop.
            await signalRRequest.Invoke(_connection, stoppingToken);
        }
        catch(Exception ex)
        {
            _logger.LogError(ex, "Failed to send {HubMethodName} message", signalRRequest.HubMethodName);
        }
    }
}
