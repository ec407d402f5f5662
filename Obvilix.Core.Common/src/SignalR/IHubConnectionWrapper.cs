using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR.Client;

namespace Obvilix.Core.Common.SignalR;

/// <summary>
/// The parts of a <see cref="HubConnection"/> the persistent connection uses, so they can be
/// replaced where the wrapper is handed in.
/// </summary>
public interface IHubConnectionWrapper
{
    HubConnectionState State { get; }

    event Func<Exception, Task> Closed;

    Task StartAsync(CancellationToken cancellationToken = default);

    Task InvokeCoreAsync(string methodName, object[] args, CancellationToken cancellationToken = default);

    Task<T> InvokeCoreAsync<T>(string methodName, object[] args, CancellationToken cancellationToken = default);

    ValueTask DisposeAsync();
}
