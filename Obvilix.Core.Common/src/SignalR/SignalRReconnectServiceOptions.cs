namespace Obvilix.Core.Common.SignalR;

/// <summary>
/// Options for configuring a <see cref="SignalRReconnectService"/>
/// </summary>
public sealed class SignalRReconnectServiceOptions
{
    /// <summary>
    /// Should the reconnect service abort when the back off rate limiter becomes fully backed off?
    /// </summary>
    public bool AbortWhenFullyBackedOff { get; set; }
}
