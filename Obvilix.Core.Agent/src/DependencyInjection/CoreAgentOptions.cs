/*
 * Plain settings holder implementing ICoreAgentOptions, with settable strings for the management
 * server address, the agent gateway address and a certificate thumbprint.
 */
using System;

namespace Obvilix.Core.Agent.DependencyInjection
{
    [Obsolete("No longer needed now that we are pulling straight from the registry.")]
    internal class CoreAgentOptions : ICoreAgentOptions
    {
        public string ManagementServerUri { get; set; }

        public string AgentGatewayUri { get; set; }

        public string AgentCertificateThumbprint { get; set; }
    }
}
