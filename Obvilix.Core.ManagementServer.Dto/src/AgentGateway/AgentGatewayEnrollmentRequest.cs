/*
 * Enrollment request for an agent gateway, holding only a certificate thumbprint, computer name
 * and request time.
 */
using System;

namespace Obvilix.Core.ManagementServer.Dto.AgentGateway
{
    public class AgentGatewayEnrollmentRequest
    {
        public string CertificateThumbprint { get; set; }
        public string ComputerName { get; set; }
        public DateTime Date { get; set; }
    }
}
