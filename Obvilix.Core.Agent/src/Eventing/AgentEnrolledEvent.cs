/*
 * Event published when the agent is enrolled, carrying the time and its type id; DataContract
 * members and the MessagePack SerializationConstructor let it be serialized and rebuilt with both
 * values.
 */
using System;
using System.Runtime.Serialization;
using MessagePack;
using Obvilix.Core.Common.Eventing;

namespace Obvilix.Core.Agent.Eventing
{
    [DataContract]
    public class AgentEnrolledEvent : IObvilixEvent
    {
        /// <summary>
        /// ObvilixCoreAgentEventResolver maps this fixed id back to the type; changing it stops
        /// resolution.
        /// </summary>
        public static Guid TypeId { get; } = Guid.Parse("e10867e2-dad5-4767-b2af-07305212cb28");

        /// <summary>
        /// The constructor does not check eventTypeId against TypeId; every publisher in this code
        /// passes TypeId.
        /// </summary>
        [SerializationConstructor]
        public AgentEnrolledEvent(DateTimeOffset completedTime, Guid eventTypeId)
        {
            CompletedTime = completedTime;
            EventTypeId = eventTypeId;
        }

        [DataMember]
        public DateTimeOffset CompletedTime { get; }

        [DataMember]
        public Guid EventTypeId { get; }
    }
}
