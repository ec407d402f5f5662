/*
 * Hosted service that subscribes each registered hosted subscription to the event publisher when
 * the host starts. It passes each subscription's subscriber object, event type id, channel and
 * handler, and keeps the returned tokens. When the host stops, it unsubscribes each kept token.
 * The publisher arrives through the constructor, so it already exists before any subscription is
 * made.
 */
using Obvilix.Core.Common.Collections;
using Obvilix.Core.Common.Eventing.Internal;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IEventTypeResolver = Obvilix.Core.Common.Eventing.Transports.IEventTypeResolver;

namespace Obvilix.Core.Common.Eventing.Host;

/// <summary>
/// After <see cref="IEventPublisher"/> is available, this host can finally create subscriptions.
/// </summary>
internal class EventSubscriberHost : Microsoft.Extensions.Hosting.IHostedService
{
    private readonly System.Collections.Generic.IEnumerable<IHostedSubscription> _hostedSubscribers;
    private readonly IEventPublisher _eventPublisher;
    private readonly ConcurrentList<SubscriptionToken> _subscriptions = new ConcurrentList<SubscriptionToken>();

    public EventSubscriberHost(System.Collections.Generic.IEnumerable<IHostedSubscription> hostedSubscribers, IEventPublisher eventPublisher)
    {
        _hostedSubscribers = hostedSubscribers;
        _eventPublisher = eventPublisher;
    }

    public Task StartAsync(CancellationToken cancellationToken)
    {
        // With no registrations, starting does nothing and no tokens are kept, so stopping has
        // nothing to unsubscribe.
        if (_hostedSubscribers == null || !_hostedSubscribers.Any())
        {
            return Task.CompletedTask;
        }

        foreach (IHostedSubscription hostedSubscriber in _hostedSubscribers)
        {
            // Uses the broad type arguments object and IObvilixEvent and passes the registration's
            // values through unchanged.
            SubscriptionToken token = _eventPublisher.Subscribe<object, IObvilixEvent>(
                hostedSubscriber.Subscriber,
                hostedSubscriber.EventTypeId,
                hostedSubscriber.Channel,
                hostedSubscriber.Handler);

            _subscriptions.Add(token);
        }

        return Task.CompletedTask;
    }

    public Task StopAsync(CancellationToken cancellationToken)
    {
        // Undoes each subscription made in StartAsync, using the token that call returned.
        foreach (SubscriptionToken subscriptionToken in _subscriptions)
        {
            _eventPublisher.Unsubscribe(subscriptionToken);
        }

        return Task.CompletedTask;
    }
}
