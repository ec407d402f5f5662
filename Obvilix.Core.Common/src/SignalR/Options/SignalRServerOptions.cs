using System;

namespace Obvilix.Core.Common.SignalR.Options
{
    /// <summary>
    /// Options for configuring a SignalR server
    /// </summary>
    public class SignalRServerOptions
    {
        /// <summary>
        /// The interval for which SignalR will wait for a ping message from the client before determining they're disconnected.
        /// Defaults to 30 seconds.
        /// </summary>
        public TimeSpan ClientTimeoutInterval { get; set; } = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Timeout period for expected handshake message before determining the client is disconnected.
        /// Defaults to 15 seconds.
        /// </summary>
        public TimeSpan HandshakeTimeout { get; set; } = TimeSpan.FromSeconds(15);
    }
}
