using System;
using System.Collections.Generic;
using Obvilix.Core.Common.Eventing;

namespace Obvilix.Analytics
{
    public class AnalyticsEvent : IObvilixEvent
    {
        public AnalyticsEvent(string name, string message, Dictionary<string, string>? properties = null)
        {
            Name = name;
            Message = message;
            Properties = properties;
        }

        public AnalyticsEvent(Exception exception, Dictionary<string, string>? properties = null)
        {
            Exception = exception;
            Message = exception?.Message;
            Properties = properties;
        }

        public Exception? Exception { get; private set; }
        public Guid EventTypeId => TypeId;
        public string? Message { get; private set; }
        public string? Name { get; private set; }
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
