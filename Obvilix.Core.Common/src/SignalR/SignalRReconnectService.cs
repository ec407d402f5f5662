/*
 * Reconnects a SignalR hub connection in a loop paced by a BackOffRateLimiter. Each start attempt
 * needs a lease, and its outcome is passed back to the limiter through TrackResponse. The loop
 * ends on success or on cancellation. When AbortWhenFullyBackedOff is set, it also ends once the
 * limiter reports fully backed off after at least one attempt. A raw HubConnection is wrapped and
 * routed to the wrapper overload. Subclasses can override TrackForbidden to react when an attempt
 * is refused with Forbidden.
 */
using System;
using System.Net;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.RateLimiting;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.RateLimiting;

namespace Obvilix.Core.Common.SignalR;

/// <summary>
/// Service that reconnects the SignalR connection.
/// </summary>
public class SignalRReconnectService : ISignalRReconnectService
{
    private readonly SignalRReconnectServiceOptions _options;
    protected readonly BackOffRateLimiter _rateLimiter;
    protected readonly ILogger<SignalRReconnectService> _logger;

    /// <inheritdoc cref="SignalRReconnectService"/>
    public SignalRReconnectService(SignalRReconnectServiceOptions options, BackOffRateLimiter rateLimiter,
        ILogger<SignalRReconnectService> logger)
    {
        _options = options;
        _rateLimiter = rateLimiter;
        _logger = logger;
    }

    /// <inheritdoc cref="ISignalRReconnectService.AttemptReconnect(Microsoft.AspNetCore.SignalR.Client.HubConnection,CancellationToken)"/>
    public virtual async Task<Result> AttemptReconnect(HubConnection hubConnection,
        CancellationToken cancellationToken = default)
    {
        // Wrapping the raw connection lets both overloads share the single loop below.
        return await AttemptReconnect(new HubConnectionWrapper(hubConnection), cancellationToken);
    }

    /// <inheritdoc cref="ISignalRReconnectService.AttemptReconnect(Obvilix.Core.Common.SignalR.IHubConnectionWrapper,CancellationToken)"/>
    public virtual async Task<Result> AttemptReconnect(IHubConnectionWrapper hubConnection,
        CancellationToken cancellationToken = default)
    {
        _logger.LogDebug("AttemptReconnect() - Start");
        // An already connected hub takes no lease and reports nothing to the limiter.
        if (hubConnection.State == HubConnectionState.Connected)
        {
            _logger.LogDebug("AttemptReconnect() - Hub connection already connected, returning.");
            return Result.Ok();
        }

        bool isConnected = false;
        bool triedToConnect = false;
        while (!isConnected)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                _logger.LogInformation("AttemptReconnect() - SignalR reconnect attempts cancelled.");
                return Result.Fail("SignalR reconnect attempts cancelled.");
            }

            // triedToConnect guarantees at least one start attempt in this call, even if the
            // limiter was already fully backed off from earlier calls.
            if (_options.AbortWhenFullyBackedOff && triedToConnect && _rateLimiter.IsFullyBackedOff)
            {
                _logger.LogError("AttemptReconnect() - Continually unable to reconnect SignalR connection - aborting.");
                return Result.Fail("Continually unable to reconnect SignalR connection - aborting.");
            }

            var lease = await _rateLimiter.AcquireAsync(1, cancellationToken);
            // With no lease, the loop waits for the RetryAfter metadata if it is present. It then
            // starts over to check cancellation and back-off again, and this pass does not count
            // as an attempt.
            if (!lease.IsAcquired)
            {
                if (lease.TryGetMetadata(MetadataName.RetryAfter, out var retryAfter))
                {
                    await Task.Delay(retryAfter, cancellationToken);
                }

                continue;
            }

            try
            {
                await hubConnection.StartAsync(cancellationToken);
                // StartAsync returning without an exception is not enough to end the loop. Only a
                // Connected state sets isConnected, and any other state is reported to the limiter
                // as a failure.
                isConnected = hubConnection.State == HubConnectionState.Connected;
                _logger.LogDebug("AttemptReconnect() - Hub connection state: {State}", hubConnection.State);
                _rateLimiter.TrackResponse(isConnected);
            }
            catch (WebSocketException e)
            {
                _logger.LogWarning(e, "AttemptReconnect() - Failed to reconnect SignalR connection: ");
                _rateLimiter.TrackResponse(false);
                // Forbidden is detected only when the WebSocketException wraps a WebException
                // whose HttpWebResponse has status 403. Every other failure is only reported as
                // unsuccessful.
                if (e.InnerException is WebException { Response: HttpWebResponse { StatusCode: HttpStatusCode.Forbidden } })
                {
                    await TrackForbidden();
                }
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, "AttemptReconnect() - Failed to reconnect SignalR connection: ");
                _rateLimiter.TrackResponse(false);
            }
            finally
            {
                // Set in finally so that every attempt, failed or not, enables the
                // fully-backed-off abort check.
                triedToConnect = true;
            }
        }

        _logger.LogDebug("AttemptReconnect() - Hub connection successfully reconnected.");
        return Result.Ok();
    }

    /// <inheritdoc cref="ISignalRReconnectService.TrackResponse"/>
    public void TrackResponse(bool successful)
    {
        // Lets callers feed the outcomes of other connection activity into the same limiter that
        // paces reconnects.
        _rateLimiter.TrackResponse(successful);
    }

    /// <summary>
    /// Virtual method for tracking when a connection attempt responds with Forbidden
    /// </summary>
    /// <returns></returns>
    protected virtual Task TrackForbidden()
    {
        _logger.LogDebug("AttemptReconnect() - Forbidden response received");
        return Task.CompletedTask;
    }
};
