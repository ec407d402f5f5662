using System;

namespace Obvilix.Core.Common.Eventing.Transports;

/// <summary>
/// Represents a contract for an event type resolver.
/// </summary>
public interface IEventTypeResolver
{
    /// <summary>
    /// Resolves the type of the given event type id.
    /// </summary>
    /// <param name="eventTypeId">The event type id.</param>
    /// <returns>The resolved type of the given event type id.</returns>
    Result<Type> Resolve(Guid eventTypeId);
}
