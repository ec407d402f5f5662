/*
 * Maps an event type id to its CLR type for the event transport: the two agent event ids resolve
 * to their classes, and any other id yields a failed Result whose message includes the id.
 */
using System;
using Obvilix.Core.Common;
using Obvilix.Core.Common.Eventing.Transports;

namespace Obvilix.Core.Agent.Eventing
{
    public class ObvilixCoreAgentEventResolver: IEventTypeResolver
    {
        public Result<Type> Resolve(Guid eventTypeId)
        {
            if (eventTypeId == AgentEnrolledEvent.TypeId)
            {
                return Result.Ok(typeof(AgentEnrolledEvent));
            }

            if (eventTypeId == LicenseUpdatedEvent.TypeId)
            {
                return Result.Ok(typeof(LicenseUpdatedEvent));
            }

            return Result.Fail<Type>($"Unhandled event type ID: {eventTypeId}");
        }
    }
}
