using System;

namespace Obvilix.Core.Common.SignalR.Options
{
    /// <summary>
    /// Options for configuring the SignalR client
    /// </summary>
    /// <remarks>
    /// ServerTimeout / HandshakeTimeout:
    /// Maintaining a HandshakeTimeout of at least 15 seconds is recommended because setting it too low can cause a failure to open a connection.
    /// Loaded Windows Azure Web sites and mobile services may require more time to start a process to handle an HTTP request to open a connection.
    /// Furthermore, the first connection to a background task can take significantly more time to open than later connection attempts.
    /// </remarks>
    public class SignalRClientOptions
    {
        /// <summary>
        /// Timeout period for which to wait when trying to connect to a SignalR server.
        /// Defaults to 30 seconds.
        /// </summary>
        public TimeSpan ServerTimeout { get; set; } = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Timeout period for which to wait for the initial WebSocket connection handshake from a SignalR client.
        /// Defaults to 15 seconds.
        /// </summary>
        public TimeSpan HandshakeTimeout { get; set; } = TimeSpan.FromSeconds(15);
    }
}
