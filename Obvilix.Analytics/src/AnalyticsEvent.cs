/*
 * Carries an analytics message or exception through the event publisher, identified by the fixed
 * TypeId that subscribers register against. Only Name, Message and Properties are data members,
 * and the serialization constructor rebuilds an event from just those. An event that crosses
 * serialization therefore comes back without its Exception and reports Type Information.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MessagePack;
using Obvilix.Core.Common.Eventing;

namespace Obvilix.Analytics
{
    [DataContract]
    public class AnalyticsEvent : IObvilixEvent
    {
        [SerializationConstructor]
        public AnalyticsEvent(string name, string message, Dictionary<string, string>? properties = null)
        {
            Name = name;
            Message = message;
            Properties = properties;
        }

        public AnalyticsEvent(Exception exception, Dictionary<string, string>? properties = null)
        {
            Exception = exception;
            // Name stays null here, and a null exception also leaves Message null.
            Message = exception?.Message;
            Properties = properties;
        }

        public Exception? Exception { get; private set; }
        public Guid EventTypeId => TypeId;
        [DataMember]
        public string? Message { get; private set; }
        [DataMember]
        public string? Name { get; private set; }
        [DataMember]
        public Dictionary<string, string>? Properties { get; private set; }
        public AnalyticsEventType Type
        {
            get
            {
                if (Exception != null)
                {
                    return AnalyticsEventType.Exception;
                }

                return AnalyticsEventType.Information;
            }
        }

        public static Guid TypeId => Guid.Parse("ce4bba1c-c7a3-4e66-84d1-7919c08a3d5b");
    }
}
