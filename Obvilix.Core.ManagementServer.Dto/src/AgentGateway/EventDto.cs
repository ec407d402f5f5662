/*
 * An event with a Guid type identifier, a message and a longer description.
 */
using System;
namespace Obvilix.Core.ManagementServer.Dto.AgentGateway
{
    public class EventDto
    {
        public Guid EventType { get; set; }
        public string Message { get; set; }
        public string Description { get; set; }
    }
}
