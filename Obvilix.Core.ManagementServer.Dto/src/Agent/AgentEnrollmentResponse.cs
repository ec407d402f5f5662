/*
 * Reply to an agent enrollment, carrying the server enrollment certificate as raw bytes.
 */
namespace Obvilix.Core.ManagementServer.Dto.Agent
{
    public class AgentEnrollmentResponse
    {
        public byte[] ServerEnrollmentCertificate { get; set; }
    }
}
