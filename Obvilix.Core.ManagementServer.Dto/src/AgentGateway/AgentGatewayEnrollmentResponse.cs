/*
 * Reply to a gateway enrollment, holding the server enrollment certificate bytes.
 */
namespace Obvilix.Core.ManagementServer.Dto.AgentGateway
{
    public class AgentGatewayEnrollmentResponse
    {
        public byte[] ServerEnrollmentCertificate { get; set; }
    }
}
