/*
 * Reply to a proxy enrollment, carrying the server enrollment certificate bytes.
 */
namespace Obvilix.Core.ManagementServer.Dto.Proxy
{
    public class ProxyEnrollmentResponse
    {
        public byte[] ServerEnrollmentCertificate { get; set; }
    }
}
