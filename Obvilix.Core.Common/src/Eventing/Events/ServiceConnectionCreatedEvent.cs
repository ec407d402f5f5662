using System;
using System.Runtime.Serialization;
using MessagePack;

namespace Obvilix.Core.Common.Eventing.Events
{
    // ------------------------------
    // Warning!
    // Do not modify without taking in account
    // that this may affect external plugins.
    [DataContract]
    public class ServiceConnectionCreatedEvent : IObvilixEvent
    {
        /// <summary>
        /// Id for the event.  Used to uniquely identity
        /// the event to interested subscribers.
        /// </summary>
        public static Guid TypeId { get; } = Guid.Parse("1b3fd751-d6c4-421f-8b28-156909c2b933");

        [SerializationConstructor]
        public ServiceConnectionCreatedEvent(int serviceConnectionID, DateTimeOffset completedTime)
        {
            ServiceConnectionID = serviceConnectionID;
            CompletedTime = completedTime;
        }

        [DataMember]
        public DateTimeOffset CompletedTime { get; }

        [IgnoreDataMember]
        public Guid EventTypeId => TypeId;

        [DataMember]
        public int ServiceConnectionID { get; }
    }
}
