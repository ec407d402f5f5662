/*
 * Lists three enrollment key kinds: Agent, AgentGateway and Proxy.
 */
namespace Obvilix.Core.Plugins.Administration.Abstractions
{
    public enum EnrollmentKeyType
    {
        Agent,
        AgentGateway,
        Proxy
    }
}
