using System;
using System.Threading.Tasks;

namespace Obvilix.Core.Common.Eventing.Host;

/// <summary>
/// Represents a hosted subscription.
/// </summary>
internal interface IHostedSubscription
{
    /// <summary>
    /// Gets the channel associated with this subscription.
    /// </summary>
    Guid Channel { get; }

    /// <summary>
    /// Gets the ID of the event type that this subscription is interested in.
    /// </summary>
    Guid EventTypeId { get; }

    /// <summary>
    /// Gets the handler function which is called when an event is received for this subscription.
    /// </summary>
    Func<object, object, Task> Handler { get; }

    /// <summary>
    /// Gets the subscriber that will receive notifications for this subscription.
    /// </summary>
    object Subscriber { get; }
}
