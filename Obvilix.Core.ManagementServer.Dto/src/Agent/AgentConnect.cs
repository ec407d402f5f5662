/*
 * Property bag describing an agent's connection: its certificate, version, and the gateway and
 * time of its last connection.
 */
using System;

namespace Obvilix.Core.ManagementServer.Dto.Agent
{
    public class AgentConnect
    {
        public string Certificate { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// Nullable, unlike LastConnected, which holds the DateTimeOffset default when never set.
        /// </summary>
        public int? LastConnectedGatewayId { get; set; }
        public string LastConnectedGatewayComputerName { get; set; }
        public DateTimeOffset LastConnected { get; set; }


    }
}
