using System.Collections.Concurrent;
using Microsoft.AspNetCore.SignalR.Client;
using Obvilix.Core.Common.SignalR;

namespace Obvilix.Core.Common.Tests;

/// <summary>A hub connection that fails to start a given number of times and records the calls made on it.</summary>
internal sealed class FakeConnection(int failuresBeforeStart) : IHubConnectionWrapper
{
    public int Attempts { get; private set; }
    public HubConnectionState State { get; private set; } = HubConnectionState.Disconnected;
    public event Func<Exception, Task> Closed { add { } remove { } }

    public Task StartAsync(CancellationToken cancellationToken = default)
    {
        if (++Attempts <= failuresBeforeStart)
        {
            throw new InvalidOperationException("refused");
        }

        State = HubConnectionState.Connected;
        return Task.CompletedTask;
    }

    public ConcurrentQueue<string> Invoked { get; } = new();

    public Task InvokeCoreAsync(string methodName, object[] args, CancellationToken cancellationToken = default)
    {
        Invoked.Enqueue(methodName);
        return Task.CompletedTask;
    }

    public Task<T> InvokeCoreAsync<T>(string methodName, object[] args, CancellationToken cancellationToken = default) => Task.FromResult(default(T));
    public ValueTask DisposeAsync() => default;
}

