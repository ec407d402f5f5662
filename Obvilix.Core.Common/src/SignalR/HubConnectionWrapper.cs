using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR.Client;

namespace Obvilix.Core.Common.SignalR;

/// <inheritdoc cref="IHubConnectionWrapper"/>
public class HubConnectionWrapper : IHubConnectionWrapper
{
    private readonly HubConnection _connection;

    public HubConnectionWrapper(HubConnection connection)
    {
        _connection = connection;
    }

    public HubConnectionState State => _connection.State;

    public event Func<Exception, Task> Closed
    {
        add => _connection.Closed += value;
        remove => _connection.Closed -= value;
    }

    public Task StartAsync(CancellationToken cancellationToken = default) => _connection.StartAsync(cancellationToken);

    public Task InvokeCoreAsync(string methodName, object[] args, CancellationToken cancellationToken = default) =>
        _connection.InvokeCoreAsync(methodName, args, cancellationToken);

    public Task<T> InvokeCoreAsync<T>(string methodName, object[] args, CancellationToken cancellationToken = default) =>
        _connection.InvokeCoreAsync<T>(methodName, args, cancellationToken);

    public ValueTask DisposeAsync() => _connection.DisposeAsync();
}
