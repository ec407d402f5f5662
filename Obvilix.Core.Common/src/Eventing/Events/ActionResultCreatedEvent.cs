/*
 * Data-contract event that reports the outcome of one action execution. It carries the success
 * flag, error text, stack trace, serialized result value, input parameters and an optional route
 * id. EventTypeId returns the static TypeId and is left out of serialization. The constructor
 * marked for MessagePack sets every serialized member.
 */
using MessagePack;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.Common.Eventing.Events
{
    // ------------------------------
    // Warning!
    // Do not modify without taking in account
    // that this may affect external plugins.
    [DataContract]
    public class ActionResultCreatedEvent : IObvilixEvent
    {
        /// <summary>
        /// Id for the event.  Used to uniquely identity
        /// the event to interested subscribers.
        /// </summary>
        public static Guid TypeId { get; } = Guid.Parse("4c0f1590-14cc-418a-9cef-4fa733144c57");

        [SerializationConstructor]
        public ActionResultCreatedEvent(string errorMessage, long actionExecutionId, string serializedValue,
            string stackTrack, bool success, IReadOnlyDictionary<string, string> inputParameters, int? routeId)
        {
            ErrorMessage = errorMessage;
            ActionExecutionId = actionExecutionId;
            SerializedValue = serializedValue;
            StackTrace = stackTrack;
            Success = success;
            InputParameters = inputParameters;
            RouteId = routeId;
        }

        /// <summary>
        /// The empty-string and empty-dictionary initializers run first and are then overwritten by
        /// the constructor, so a null argument leaves the property null.
        /// </summary>
        [DataMember]
        public string ErrorMessage { get; } = string.Empty;

        [IgnoreDataMember]
        public Guid EventTypeId => TypeId;

        [DataMember]
        public string SerializedValue { get; } = string.Empty;

        [DataMember]
        public string StackTrace { get; } = string.Empty;

        [DataMember]
        public long ActionExecutionId { get; }

        [DataMember]
        public IReadOnlyDictionary<string, string> InputParameters { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Nullable, so an execution without a route carries null.
        /// </summary>
        [DataMember]
        public int? RouteId { get; }

        [DataMember]
        public bool Success { get; }
    }
}
