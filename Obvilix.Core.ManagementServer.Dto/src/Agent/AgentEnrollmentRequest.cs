/*
 * Enrollment request for an agent, carrying machine identity, the user, a certificate thumbprint
 * and a timestamp.
 */
using System;

namespace Obvilix.Core.ManagementServer.Dto.Agent
{
    public class AgentEnrollmentRequest
    {
        public string ComputerName { get; set; }
        public string CertificateThumbprint { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Plain DateTime without an offset, unlike AgentConnect.LastConnected.
        /// </summary>
        public DateTime Date { get; set; }
    }
}
