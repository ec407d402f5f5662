using MessagePack;
using System;
using System.Runtime.Serialization;

namespace Obvilix.Core.Common.Eventing.Events
{
    // ------------------------------
    // Warning!
    // Do not modify without taking in account
    // that this may affect external plugins.
    [DataContract]
    public class ActionCompleteEvent : IObvilixEvent
    {
        /// <summary>
        /// Id for the event.  Used to uniquely identity
        /// the event to interested subscribers.
        /// </summary>
        public static Guid TypeId { get; } = Guid.Parse("61c51473-784f-4d97-ab0f-5ce053c1f69b");

        [SerializationConstructor]
        public ActionCompleteEvent(Guid jobId, DateTimeOffset completedTime)
        {
            JobId = jobId;
            CompletedTime = completedTime;
        }

        [DataMember]
        public DateTimeOffset CompletedTime { get; }
        [IgnoreDataMember]
        public Guid EventTypeId => TypeId;
        [DataMember]
        public Guid JobId { get; }
    }
}
