namespace Obvilix.Core.Common.SignalR;

/// <summary>
/// Options for configuring a persistent SignalR connection
/// </summary>
public class PersistentSignalRConnectionOptions
{
    /// <inheritdoc cref="PersistentSignalRConnectionOptions"/>
    public PersistentSignalRConnectionOptions(string serverUri, string hubUri)
    {
        ServerUri = serverUri;
        HubUri = hubUri;
    }
    /// <summary cref="ServerUri">
    /// Base URI for the server
    /// </summary>
    public string ServerUri { get; set; }

    /// <summary cref="HubUri">
    /// HubUri for the server
    /// </summary>
    public string HubUri { get; set; }
}
