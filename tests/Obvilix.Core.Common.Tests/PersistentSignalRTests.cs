using System.Collections.Concurrent;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging.Abstractions;
using Obvilix.Core.Common.Collections;
using Obvilix.Core.Common.DependencyInjection;
using Obvilix.Core.Common.Diagnostics;
using Obvilix.Core.Common.Eventing;
using Obvilix.Core.Common.RateLimiting;
using Obvilix.Core.Common.SignalR;
using Obvilix.Core.Common.SignalR.Events;
using Obvilix.Core.Common.SignalR.Requests;
using Xunit;

namespace Obvilix.Core.Common.Tests;

public class PersistentSignalRTests
{
    private class TestSignalRService(
        PersistentSignalRConnectionOptions connectionOptions,
        IEventPublisher eventPublisher,
        ISignalRReconnectService reconnectService,
        IObvilixQueue<ISignalRRequestQueueItem> requestQueue,
        IServiceScopeFactory serviceScopeFactory,
        IPersistentSignalRPrerequisiteService prerequisiteService,
        FakeConnection connection)
        : PersistentSignalRBackgroundServiceBase(connectionOptions, eventPublisher, reconnectService, requestQueue,
            serviceScopeFactory, NullLogger.Instance, prerequisiteService)
    {
        protected override Task RegisterHubMethodHandlers(IHubConnectionWrapper hubConnection) => Task.CompletedTask;

        protected override IHubConnectionWrapper BuildConnection(Uri uri) => connection;
    }

    [Fact]
    public async Task Connection_waits_for_prerequisites_then_reconnects_and_sends_queued_requests()
    {
        var connection = new FakeConnection(failuresBeforeStart: 1);
        using var host = Host.CreateDefaultBuilder().ConfigureServices(services =>
        {
            services.AddCommonCore();
            services.AddSingleton(connection);
            services.AddSingleton(new BackOffRateLimiter(new BackOffRateLimiterOptions
            {
                PermitLimit = 1, PermitsPerPeriod = 1, ReplenishmentPeriods = [TimeSpan.FromMilliseconds(10)],
            }, NullLogger<BackOffRateLimiter>.Instance));
            services.AddPersistentSignalRHostedService<TestSignalRService, SignalRReconnectService>(
                new PersistentSignalRConnectionOptions("http://127.0.0.1:1/", "hub"), new SignalRReconnectServiceOptions());
        }).Build();
        await host.StartAsync();

        var started = new BlockingCollection<SignalRStartingEvent>();
        var listener = new object();
        host.Services.GetRequiredService<IEventPublisher>().Subscribe<object, SignalRStartingEvent>(listener,
            SignalRStartingEvent.EventType, (_, e) => { started.Add(e); return Task.CompletedTask; });

        await Task.Delay(200);
        Assert.Empty(started);

        host.Services.GetRequiredService<IPersistentSignalRPrerequisiteService>().PrerequisitesComplete();

        Assert.True(started.TryTake(out _, TimeSpan.FromSeconds(10)));
        Assert.True(TaskHelpers.DelayUntil(() => connection.State == HubConnectionState.Connected, TimeSpan.FromSeconds(10)));
        var request = new SendToServerSignalRQueueItem("Hello", []);
        host.Services.GetRequiredService<IObvilixQueue<ISignalRRequestQueueItem>>().Enqueue(request);
        var completion = request.WaitForRequestCompletion();
        Assert.Same(completion, await Task.WhenAny(completion, Task.Delay(10_000)));
        Assert.True(request.IsSuccessful);
        Assert.Equal(new[] { "Hello" }, connection.Invoked);
        Assert.Equal(2, connection.Attempts);

        await host.StopAsync();
        GC.KeepAlive(listener);
    }

    [Fact]
    public async Task A_cancelled_wait_for_prerequisites_leaves_other_waiters_to_complete()
    {
        var prerequisites = new PersistentSignalRPrerequisiteService(NullLogger<PersistentSignalRPrerequisiteService>.Instance);
        using var cancellation = new CancellationTokenSource();
        var cancelledWait = prerequisites.WaitForPrerequisites(cancellation.Token);
        var otherWait = prerequisites.WaitForPrerequisites(CancellationToken.None);

        cancellation.Cancel();
        await Assert.ThrowsAnyAsync<OperationCanceledException>(() => cancelledWait);

        prerequisites.PrerequisitesComplete();
        Assert.Same(otherWait, await Task.WhenAny(otherWait, Task.Delay(10_000)));
        await otherWait;
    }
}
