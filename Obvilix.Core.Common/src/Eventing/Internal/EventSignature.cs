/*
 * Value key that pairs an event type id with a channel id. Two signatures are equal only when both
 * ids match. The hash combines both ids, so equal signatures always hash alike and the struct
 * works as a dictionary or set key.
 */
using System;

namespace Obvilix.Core.Common.Eventing.Internal
{
    /// <summary>
    /// Holds hash and all data needed to uniquely identify a listener listener
    /// </summary>
    public readonly struct EventSignature : IEquatable<EventSignature>
    {
        public Guid EventTypeId { get; }

        public Guid Channel { get; }

        public EventSignature(Guid eventTypeId, Guid channel)
        {
            this.EventTypeId = eventTypeId;
            this.Channel = channel;
        }

        /// <inheritdoc />
        public bool Equals(EventSignature other)
        {
            return this.EventTypeId == other.EventTypeId
                   && this.Channel == other.Channel;
        }

        /// <inheritdoc />
        public override bool Equals(object other)
        {
            // Null or any boxed value that is not an EventSignature compares unequal.
            if (other is EventSignature signature)
            {
                EventSignature e = signature;
                return this.Equals(e);
            }

            return false;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return HashCode.Combine(this.EventTypeId.GetHashCode(), this.Channel.GetHashCode());
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Formats as the two GUIDs joined by a colon, with the type id first.
            return $"{this.EventTypeId}:{this.Channel}";
        }
    }
}
