/*
 * Describes an agent as seen through a gateway: its connection id, certificate, naming and network
 * details, and a System.Version.
 */
using System;

namespace Obvilix.Core.ManagementServer.Dto.AgentGateway
{
    public class ObvilixGatewayAgentDto
    {
        public string AgentConnectionID { get; set; }

        public string Certificate { get; set; }

        public string ComputerName { get; set; }

        public string FQDN { get; set; }

        public string ComputerDomain { get; set; }

        public string IPAddress { get; set; }

        public Version Version { get; set; }
    }
}
