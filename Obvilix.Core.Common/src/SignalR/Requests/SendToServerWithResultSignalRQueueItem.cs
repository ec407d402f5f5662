using System.Threading;
using System.Threading.Tasks;

namespace Obvilix.Core.Common.SignalR.Requests;

/// <summary>
/// SignalR Queue Item for requests that expect a result.
/// </summary>
public class SendToServerWithResultSignalRQueueItem<T> : SignalRRequestQueueItemBase
{
    private T? _result;

    /// <inheritdoc cref="SendToServerWithResultSignalRQueueItem{T}"/>
    public SendToServerWithResultSignalRQueueItem(string hubMethodName, object[] parameters, bool waitForValidConnection = true) : base(hubMethodName, parameters, waitForValidConnection)
    {
    }

    /// <inheritdoc cref="SignalRRequestQueueItemBase.InvokeInternal"/>
    protected override async Task InvokeInternal(IHubConnectionWrapper hubConnection, CancellationToken cancellationToken)
    {
        _result = await hubConnection.InvokeCoreAsync<T>(HubMethodName, _parameters, cancellationToken);
    }

    /// <summary>
    /// Wait for the request to completely process and fetch the result
    /// </summary>
    /// <returns></returns>
    public async Task<T?> GetResult()
    {
        await _invokeTcs.Task;
        return _result;
    }
}
