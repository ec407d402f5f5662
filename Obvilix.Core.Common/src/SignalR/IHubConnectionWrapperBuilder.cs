using Microsoft.AspNetCore.Http.Connections.Client;

namespace Obvilix.Core.Common.SignalR;

/// <summary>
/// Creates hub connections set up the suite's way (MessagePack, TLS checks, logging).
/// </summary>
public interface IHubConnectionWrapperBuilder
{
    IHubConnectionWrapper CreateHubConnectionWrapper(Uri uri);

    IHubConnectionWrapper CreateHubConnectionWrapper(string uri, Action<HttpConnectionOptions> connectionOptionsConfigure);
}
