/*
 * Event signalling that the agent holds a license, published after a license check succeeds; it
 * carries the publish time and its type id, both serialized through DataContract members and
 * restored by MessagePack via the SerializationConstructor.
 */
using System;
using System.Runtime.Serialization;
using MessagePack;
using Obvilix.Core.Common.Eventing;

namespace Obvilix.Core.Agent.Eventing
{
    [DataContract]
    public class LicenseUpdatedEvent : IObvilixEvent
    {
        /// <summary>
        /// ObvilixCoreAgentEventResolver maps this fixed id back to the type; it must stay
        /// unchanged.
        /// </summary>
        public static Guid TypeId { get; } = Guid.Parse("2d2296f3-0c5b-4849-8203-425858bd30a5");

        /// <summary>
        /// eventTypeId is stored as given; every publisher in this code passes TypeId.
        /// </summary>
        [SerializationConstructor]
        public LicenseUpdatedEvent(DateTimeOffset completedTime, Guid eventTypeId)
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
