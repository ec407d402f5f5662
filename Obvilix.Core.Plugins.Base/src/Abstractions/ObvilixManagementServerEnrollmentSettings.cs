/*
 * Holds three independent approval policies, one each for agents, agent gateways and proxies.
 */
namespace Obvilix.Core.Plugins.Base.Abstractions
{
    public class ObvilixManagementServerEnrollmentSettings
    {
        public ApprovalPolicy AgentApprovalPolicy { get; set; }
        public ApprovalPolicy AgentGatewayApprovalPolicy { get; set; }
        public ApprovalPolicy ProxyApprovalPolicy { get; set; }
    }
}
