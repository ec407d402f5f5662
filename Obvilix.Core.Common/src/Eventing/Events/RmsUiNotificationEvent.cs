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
    public class RmsUiNotificationEvent : IObvilixEvent
    {
        /// <summary>
        /// Id for the event.  Used to uniquely identity
        /// the event to interested subscribers.
        /// </summary>
        public static Guid TypeId { get; } = Guid.Parse("8d912078-bd9d-4062-b518-56dde0a30205");

        [SerializationConstructor]
        public RmsUiNotificationEvent(string message, RmsUiNotificationType notificationType, Uri documentationUrl, Uri rmsUrl)
        {
            Message = message;
            NotificationType = notificationType;
            DocumentationUrl = documentationUrl;
            RmsUrl = rmsUrl;
        }

        [DataMember]
        public Uri DocumentationUrl { get; }

        [IgnoreDataMember]
        public Guid EventTypeId => TypeId;

        [DataMember]
        public string Message { get; }

        [DataMember]
        public RmsUiNotificationType NotificationType { get; }

        [DataMember]
        public Uri RmsUrl { get; }
    }
}
