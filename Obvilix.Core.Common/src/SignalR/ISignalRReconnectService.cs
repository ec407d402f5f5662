using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR.Client;

namespace Obvilix.Core.Common.SignalR;

/// <summary>
/// Starts a hub connection again, paced by a back-off rate limiter.
/// </summary>
public interface ISignalRReconnectService
{
    Task<Result> AttemptReconnect(HubConnection hubConnection, CancellationToken cancellationToken = default);

    Task<Result> AttemptReconnect(IHubConnectionWrapper hubConnection, CancellationToken cancellationToken = default);

    /// <summary>
    /// Reports whether a connection attempt or call succeeded, for the back-off.
    /// </summary>
    void TrackResponse(bool successful);
}
