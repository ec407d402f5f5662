using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR.Client;

namespace Obvilix.Core.Common.SignalR.Requests;

/// <summary>
/// Base class for SignalR queue items
/// </summary>
public abstract class SignalRRequestQueueItemBase : ISignalRRequestQueueItem
{
    /// <inheritdoc cref="SignalRRequestQueueItemBase"/>
    /// <param name="hubMethodName">Name of the hub method</param>
    /// <param name="parameters">Parameters of the hub method</param>
    /// <param name="waitForValidConnection">Should the connection wait to setup the connection before sending?</param>
    protected SignalRRequestQueueItemBase(string hubMethodName, object[] parameters, bool waitForValidConnection)
    {
        _parameters = parameters;
        _invokeTcs = new TaskCompletionSource<bool>();
        HubMethodName = hubMethodName;
        WaitForValidConnection = waitForValidConnection;
    }

    /// <summary cref="HubMethodName">
    /// Name of the hub method
    /// </summary>
    public string HubMethodName { get; }

    /// <summary cref="WaitForValidConnection">
    /// Should the service wait to send the request until the connection is not in the process of connecting?
    /// </summary>
    public bool WaitForValidConnection { get; }

    /// <summary cref="IsSuccessful">
    /// Was the request successful?
    /// </summary>
    public bool IsSuccessful { get; set; }

    /// <summary cref="Error">
    /// The exception from the failure
    /// </summary>
    public Exception? Error { get; set; }

    /// <summary>
    /// The object[] containing all parameters for the SignalR call.
    /// </summary>
    protected readonly object[] _parameters;

    /// <summary>
    /// The <see cref="TaskCompletionSource{TResult}"/> that handles sending the request.
    /// </summary>
    protected readonly TaskCompletionSource<bool> _invokeTcs;

    /// <summary>
    /// Invokes the method on the server
    /// </summary>
    /// <param name="hubConnection">The HubConnectionWrapper to use to send the request.</param>
    /// <param name="cancellationToken">The CancellationToken.</param>
    /// <returns></returns>
    protected abstract Task InvokeInternal(IHubConnectionWrapper hubConnection, CancellationToken cancellationToken);

    /// <summary cref="Invoke">
    /// Invokes the queue item's method on the server using the connection provided.
    /// </summary>
    /// <param name="hubConnection">The <see cref="IHubConnectionWrapper"/> to use to send the request.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/>.</param>
    public async Task Invoke(IHubConnectionWrapper hubConnection, CancellationToken cancellationToken)
    {
        try
        {
            if (hubConnection is null || hubConnection.State != HubConnectionState.Connected)
            {
                throw new InvalidOperationException("Request cannot be processed as the connection is not established.");
            }

            await InvokeInternal(hubConnection, cancellationToken);
            IsSuccessful = true;
        }
        catch (Exception e)
        {
            IsSuccessful = false;
            Error = e;
            throw;
        }
        finally
        {
            _invokeTcs.SetResult(true);
        }
    }
}
