/*
 * Data contract for an agent, identified by certificate and computer name, with a flag saying
 * whether it is authorized.
 */
using System.Runtime.Serialization;

namespace Obvilix.Core.ManagementServer.Dto.AgentGateway
{
    [DataContract]
    public class ObvilixAgentDto
    {
        [DataMember]
        public string Certificate { get; set; }

        [DataMember]
        public string ComputerName { get; set; }

        [DataMember]
        public bool Authorized { get; set; }
    }
}
