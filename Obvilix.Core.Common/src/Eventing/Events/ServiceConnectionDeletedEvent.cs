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
    public class ServiceConnectionDeletedEvent : IObvilixEvent
    {
        /// <summary>
        /// Id for the event.  Used to uniquely identity
        /// the event to interested subscribers.
        /// </summary>
        public static Guid TypeId { get; } = Guid.Parse("d90f6670-3b60-406b-9d9b-bafec8f38b05");

        [SerializationConstructor]
        public ServiceConnectionDeletedEvent(int serviceConnectionID, DateTimeOffset completedTime)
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
