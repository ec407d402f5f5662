using System.Threading.RateLimiting;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Logging.Abstractions;
using Obvilix.Core.Common.RateLimiting;
using Obvilix.Core.Common.SignalR;
using Xunit;

namespace Obvilix.Core.Common.Tests;

public class RateLimitingTests
{
    private static BackOffRateLimiter Limiter(int failuresBeforeBackoff, int queueLimit, params int[] periodsMs) =>
        Limiter(false, failuresBeforeBackoff, queueLimit, periodsMs);

    private static BackOffRateLimiter Limiter(bool auto, int failuresBeforeBackoff, int queueLimit, params int[] periodsMs) =>
        new(new BackOffRateLimiterOptions
        {
            PermitLimit = 1,
            PermitsPerPeriod = 1,
            QueueLimit = queueLimit,
            AutoReplenishment = auto,
            FailedResponsesBeforeBackoff = failuresBeforeBackoff,
            ReplenishmentPeriods = periodsMs.Select(ms => TimeSpan.FromMilliseconds(ms)).ToArray(),
        }, NullLogger<BackOffRateLimiter>.Instance);

    [Fact]
    public void Failures_step_the_period_out_and_a_success_steps_it_back()
    {
        using var limiter = Limiter(2, 0, 1000, 5000, 30000);

        limiter.TrackResponse(false);
        Assert.Equal(TimeSpan.FromSeconds(1), limiter.ReplenishmentPeriod);
        limiter.TrackResponse(false);
        Assert.Equal(TimeSpan.FromSeconds(5), limiter.ReplenishmentPeriod);
        limiter.TrackResponse(false);
        limiter.TrackResponse(false);
        limiter.TrackResponse(false); // ignored at the last step
        Assert.True(limiter.IsFullyBackedOff);

        limiter.TrackResponse(true);
        Assert.Equal(TimeSpan.FromSeconds(5), limiter.ReplenishmentPeriod);
        Assert.False(limiter.IsFullyBackedOff);
    }

    [Fact]
    public async Task Waiting_request_is_served_after_a_refill_and_a_full_queue_gets_a_retry_hint()
    {
        using var limiter = Limiter(1, 1, 100);

        Assert.True(limiter.AttemptAcquire(1).IsAcquired);
        var waiting = limiter.AcquireAsync(1).AsTask();
        var refused = await limiter.AcquireAsync(1);

        Assert.False(refused.IsAcquired);
        Assert.True(refused.TryGetMetadata(MetadataName.RetryAfter, out var retryAfter));
        Assert.Equal(TimeSpan.FromMilliseconds(200), retryAfter); // the queued permit counts too
        Assert.False(waiting.IsCompleted);

        Thread.Sleep(150);
        Assert.True(limiter.TryReplenish());
        Assert.True((await waiting).IsAcquired);
    }

    [Fact]
    public async Task Reconnect_retries_until_connected_or_aborts_when_fully_backed_off()
    {
        var connection = new FakeConnection(failuresBeforeStart: 2);
        var service = new SignalRReconnectService(new SignalRReconnectServiceOptions(), Limiter(true, 0, 0, 10),
            NullLogger<SignalRReconnectService>.Instance);

        var result = await service.AttemptReconnect(connection);

        Assert.True(result.IsSuccess);
        Assert.Equal(3, connection.Attempts);

        var neverUp = new FakeConnection(int.MaxValue);
        var aborting = new SignalRReconnectService(new SignalRReconnectServiceOptions { AbortWhenFullyBackedOff = true },
            Limiter(true, 1, 0, 10, 20), NullLogger<SignalRReconnectService>.Instance);

        Assert.False((await aborting.AttemptReconnect(neverUp)).IsSuccess);
        Assert.Equal(1, neverUp.Attempts);
    }
}
