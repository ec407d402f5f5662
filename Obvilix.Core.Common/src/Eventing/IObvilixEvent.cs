using System;

namespace Obvilix.Core.Common.Eventing;

/// <summary>
/// Represents a obvilix event.
/// </summary>
public interface IObvilixEvent
{
    /// <summary>Gets the event type identifier.</summary>
    Guid EventTypeId { get; }
}
