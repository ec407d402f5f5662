using System.Threading;
using System.Threading.Tasks;

namespace Obvilix.Core.Common.SignalR.Requests;

/// <summary>
/// A call to the server waiting in the persistent connection's request queue.
/// </summary>
public interface ISignalRRequestQueueItem
{
    string HubMethodName { get; }

    bool WaitForValidConnection { get; }

    Task Invoke(IHubConnectionWrapper hubConnection, CancellationToken cancellationToken);
}
