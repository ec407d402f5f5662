/*
 * Settings contract, marked obsolete, for the agent certificate thumbprint and the gateway and
 * management server URIs.
 */
using Obvilix.Core.Agent.DependencyInjection;

namespace Obvilix.Core.Agent.DependencyInjection
{
    [System.Obsolete("No longer needed now that we are pulling straight from the registry.")]
	public interface ICoreAgentOptions
	{
		string AgentCertificateThumbprint { get; }
		string AgentGatewayUri { get; }
		string ManagementServerUri { get; }
	}
}
