using System.Threading;
using System.Threading.Tasks;

namespace Obvilix.Core.Common.SignalR.Requests;

/// <summary>
/// SignalR Queue Item for requests that don't expect a result.
/// </summary>
/// <param name="hubMethodName"></param>
/// <param name="parameters"></param>
/// <param name="waitForValidConnection"></param>
public class SendToServerSignalRQueueItem(
    string hubMethodName,
    object[] parameters,
    bool waitForValidConnection = true)
    : SignalRRequestQueueItemBase(hubMethodName, parameters, waitForValidConnection)
{
    /// <inheritdoc cref="SignalRRequestQueueItemBase.InvokeInternal"/>
    protected override async Task InvokeInternal(IHubConnectionWrapper hubConnection,
        CancellationToken cancellationToken)
    {
        await hubConnection.InvokeCoreAsync(HubMethodName, _parameters, cancellationToken);
    }

    /// <summary>
    /// Wait for the request to completely process
    /// </summary>
    /// <returns></returns>
    public Task WaitForRequestCompletion()
    {
        return _invokeTcs.Task;
    }
}
