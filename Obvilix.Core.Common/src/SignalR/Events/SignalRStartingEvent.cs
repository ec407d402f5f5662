using System;
using System.Runtime.Serialization;
using MessagePack;
using Obvilix.Core.Common.Eventing;

namespace Obvilix.Core.Common.SignalR.Events;

/// <summary>
/// Event fired when a SignalR connection is starting
/// </summary>
[DataContract]
public class SignalRStartingEvent : IObvilixEvent
{
    /// <inheritdoc cref="SignalRStartingEvent"/>
    [SerializationConstructor]
    public SignalRStartingEvent(DateTimeOffset startTime)
    {
        StartTime = startTime;
    }
    
    /// <summary cref="EventType">
    /// Unique Guid for the event
    /// </summary>
    public static Guid EventType => Guid.Parse("820c704b-8b39-4bbc-bbfe-4dd04deb10ea");

    /// <summary cref="IObvilixEvent.EventTypeId">
    /// Unique Guid for the event
    /// </summary>
    [IgnoreDataMember] public Guid EventTypeId => EventType;

    /// <summary>
    /// DateTimeOffset when the client starting
    /// </summary>
    [DataMember] public DateTimeOffset StartTime { get; set; }
}
