using System.Threading.Tasks;

namespace Obvilix.Core.Common.Eventing.Host;

/// <summary>
/// Represents a hosted event subscriber.
/// </summary>
/// <typeparam name="TEvent">The event type that the subscriber is hosted to.</typeparam>
public interface IHostedEventSubscriber<TEvent> where TEvent : class, IObvilixEvent
{
    /// <summary>
    /// Handles the specified event.
    /// </summary>
    /// <param name="eventData">The event data.</param>
    Task HandleEvent(TEvent eventData);
}
