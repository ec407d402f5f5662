using System.Security.Cryptography.X509Certificates;

namespace Obvilix.Core.Agent.Client
{
    /// <summary>
    /// Where the agent connects and with which certificate; registered once by WithCertificate from the registry values.
    /// An empty ManagementServerUri or AgentGatewayUri means standalone mode.
    /// </summary>
    public class AgentConnectionOptions
    {
        public string ManagementServerUri { get; set; }

        public string AgentGatewayUri { get; set; }

        public X509Certificate2 AgentEnrollmentCertificate { get; set; }

        public bool ForceWebSockets { get; set; }
    }
}
