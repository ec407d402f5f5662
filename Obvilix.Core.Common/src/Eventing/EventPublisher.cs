/*
 * Routes events from publishers to subscriber callbacks through one or more transports. Publish
 * gives each event a fresh instance id and hands it to every configured transport. Transports
 * raise Received, and EventTransport_Received then finds the subscribers registered for the
 * event's type id and channel and runs each handler on the thread pool. Subscriptions live in two
 * dictionaries guarded by one lock: one maps a signature to a table of subscriber, subscription
 * and token, and the other maps a token back to its signature so token-based calls can find that
 * table. ReceiveEvent lets serialized data from outside enter the same dispatch path.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using CommunityToolkit.Diagnostics;
using Obvilix.Core.Common.Collections;
using Obvilix.Core.Common.Eventing;
using Obvilix.Core.Common.Eventing.Attributes;
using Obvilix.Core.Common.Eventing.Internal;
using Obvilix.Core.Common.Eventing.Transports;

namespace Obvilix.Core.Common.Eventing;

internal class EventPublisher : IEventPublisher
{
    #region Private Classes

    /// <summary>
    /// Collapses duplicate in-process transports. Equals is true only when both sides are
    /// InProcessTransport, so at most one of them survives Distinct, while any other pair, even the
    /// same instance passed twice, counts as different. GetHashCode returns the same value for
    /// every transport, so every comparison falls through to Equals.
    /// </summary>
    private class InProcessTransportComparer : IEqualityComparer<IEventTransport>
    {
        #region Implementation of IEqualityComparer<in IEventTransport>

        public bool Equals(IEventTransport? x, IEventTransport? y)
        {
            if (x is InProcessTransport && y is InProcessTransport)
            {
                return true;
            }

            return false;
        }

        public int GetHashCode(IEventTransport obj)
        {
            return 0;
        }

        #endregion
    }

    #endregion

    /// <summary>
    /// Guards both dictionaries as a unit, because the concurrent dictionaries alone would not keep
    /// the signature and token lookups in step across compound check-then-add steps.
    /// </summary>
    private readonly object _lookupLock = new object();
    private readonly ILogger<EventPublisher> _logger;

    /// <summary>
    /// Maps each token issued by Subscribe back to its signature, so IsSubscribed and Unsubscribe
    /// can find the right table from a token alone.
    /// </summary>
    private readonly ConcurrentDictionary<SubscriptionToken, EventSignature> _signatureLookup =
        new ConcurrentDictionary<SubscriptionToken, EventSignature>();

    /// <summary>
    /// Holds one table per event type id and channel pair, and each table pairs a subscriber object
    /// with its Subscription and token.
    /// </summary>
    private readonly ConcurrentDictionary<EventSignature,
            WeakReferenceTable<object, Subscription, SubscriptionToken>>
        _subscriptionLookup =
            new ConcurrentDictionary<EventSignature, WeakReferenceTable<object, Subscription, SubscriptionToken>>();

    private readonly IEnumerable<IEventTransport> _transports;

    public EventPublisher(IEnumerable<IEventTransport> transports, ILogger<EventPublisher> logger)
    {
        // ToArray materializes the sequence for the emptiness check, so a transport list with zero
        // entries fails construction.
        Guard.IsNotEmpty(transports.ToArray(), nameof(transports));
        Guard.IsNotNull(logger, nameof(logger));
        
        // Distinct is deferred, so the deduplication runs again each time _transports is
        // enumerated, both here and in every Publish.
        _transports = transports.Distinct(new InProcessTransportComparer());
        _logger = logger;

        foreach (var transport in _transports)
        {
            // Every transport that survives Distinct feeds received data into the same dispatch
            // method.
            transport.Received += EventTransport_Received;
        }
    }

    #region Implementation of IEventPublisher

    public bool IsSubscribed<TSubscriber>(TSubscriber subscriber, Guid eventTypeId)
        where TSubscriber : class
    {
        return IsSubscribed(subscriber, eventTypeId, Guid.Empty);
    }

    public bool IsSubscribed<TSubscriber>(TSubscriber subscriber, Guid eventTypeId, Guid channel)
        where TSubscriber : class
    {
        Guard.IsNotNull(subscriber, nameof(subscriber));

        lock (_lookupLock)
        {
            var eventSignature = new EventSignature(eventTypeId, channel);

            // Both the signature's table and the subscriber's entry in it must exist, so a
            // subscriber registered on another channel of the same type id reports false.
            return _subscriptionLookup.TryGetValue(eventSignature, out var weakTable) &&
                   weakTable.ContainsKey(subscriber);
        }
    }

    public bool IsSubscribed(SubscriptionToken subscriptionToken)
    {
        lock (_lookupLock)
        {
            if (!_signatureLookup.TryGetValue(subscriptionToken, out var eventSignature))
            {
                return false;
            }

            // A token whose table no longer holds it, for example after Unsubscribe, has its stale
            // signature entry dropped here, so later lookups fail at the first check.
            if (!_subscriptionLookup.TryGetValue(eventSignature, out var weakTable) ||
                !weakTable.ContainsToken(subscriptionToken))
            {
                _signatureLookup.TryRemove(subscriptionToken, out _);

                return false;
            }

            return true;
        }
    }

    public void Publish<TEvent>(TEvent eventData)
        where TEvent : class, IObvilixEvent
    {
        Publish(eventData, Guid.Empty);
    }

    public void Publish<TEvent>(TEvent eventData, Guid channel)
        where TEvent : class, IObvilixEvent
    {
        Guard.IsNotNull(eventData, nameof(eventData));

        // All transports share one instance id for this publish, which lets InvokeHandlers skip a
        // subscription whose HasReceivedEvent already reports that id.
        var eventInstanceId = Guid.NewGuid();

        foreach (var transport in _transports)
        {
            try
            {
                 // The Task returned by Send is not awaited, so the catch sees only exceptions
                 // thrown before Send returns. A failing transport is logged and the loop moves on
                 // to the next one.
                 transport.Send(eventData, eventInstanceId, channel);

                _logger.LogDebug("Event type {eventType} published successfully using transport type {transportType}.\n{eventData}", typeof(TEvent).FullName, transport.GetType(), GetObjPropsAndValues(eventData));
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Failed to publish event type {eventType} through transport type {transportType}.",
                    typeof(TEvent).FullName, transport.GetType().Name);
            }
        }
    }

    public void ReceiveEvent(Type eventType, TransportDataDto transportDataDto)
    {
        // The payload bytes are deserialized to the caller-given type and the dto's ids and
        // channel are copied over, so the result looks the same as data raised by a transport.
        var transportData = new TransportData(
            MessagePack.MessagePackSerializer.Deserialize(eventType, new MemoryStream(transportDataDto.EventContent)),
            eventType,
            transportDataDto.EventTypeId,
            transportDataDto.EventInstanceId,
            transportDataDto.Channel);

        EventTransport_Received(this, transportData);
    }

    public SubscriptionToken Subscribe<TSubscriber, TEvent>(TSubscriber subscriber, Guid eventTypeId,
        Func<TSubscriber, TEvent, Task> handler)
        where TSubscriber : class
        where TEvent : class, IObvilixEvent
    {
        return Subscribe(subscriber, eventTypeId, Guid.Empty, handler);
    }

    public SubscriptionToken Subscribe<TSubscriber, TEvent>(TSubscriber subscriber, Guid eventTypeId, Guid channel,
        Func<TSubscriber, TEvent, Task> handler)
        where TSubscriber : class
        where TEvent : class, IObvilixEvent
    {
        Guard.IsNotNull(subscriber, nameof(subscriber));
        Guard.IsNotNull(handler, nameof(handler));

        var eventSignature = new EventSignature(eventTypeId, channel);

        return AddOrUpdateSubscription(subscriber, eventSignature, handler);
    }

    public bool Unsubscribe(SubscriptionToken subscriptionToken)
    {
        lock (_lookupLock)
        {
            if (!_signatureLookup.TryGetValue(subscriptionToken, out var eventSignature))
            {
                return false;
            }

            return _subscriptionLookup.TryGetValue(eventSignature, out var weakTable) &&
                   weakTable.TryRemove(subscriptionToken);
        }
    }

    #endregion

    private SubscriptionToken AddOrUpdateSubscription<TSubscriber, TEvent>(TSubscriber subscriber,
        EventSignature eventSignature,
        Func<TSubscriber, TEvent, Task> handler)
        where TSubscriber : class
    {
        // A new Subscription, and with it a new token, is created on every call, even for a
        // subscriber already present.
        var subscription = new Subscription(handler);

        lock (_lookupLock)
        {
            // Check and insert happen under the lock, so two first subscriptions to the same
            // signature cannot each create a table.
            if (_subscriptionLookup.TryGetValue(eventSignature, out var weakTable))
            {
                weakTable.AddOrUpdate(subscriber, subscription, subscription.Token);
            }
            else
            {
                weakTable = new WeakReferenceTable<object, Subscription, SubscriptionToken>();
                weakTable.AddOrUpdate(subscriber, subscription, subscription.Token);

                // Under the lock no other thread can have added this key, so the update delegate
                // only serves as a fallback and keeps the newly built table.
                _subscriptionLookup.AddOrUpdate(
                    eventSignature,
                    weakTable,
                    (k, v) => weakTable);
            }

            // Records the token's signature so that token-based calls can later locate this table.
            _signatureLookup.AddOrUpdate(
                subscription.Token,
                eventSignature,
                (k, v) => eventSignature);
        }

        return subscription.Token;
    }

    private void EventTransport_Received(object? sender, TransportData transportData)
    {
        // The lock is held only while handlers are scheduled. InvokeHandlers starts each handler
        // with Task.Run, so handler bodies do not run inside the lock, and a handler that
        // subscribes or unsubscribes waits for the lock instead of deadlocking.
        lock (_lookupLock)
        {
            try
            {
                var eventSignature = new EventSignature(transportData.EventTypeId, transportData.Channel);

                // An event with no table for its exact type id and channel pair is logged at debug
                // level and dropped.
                if (!_subscriptionLookup.TryGetValue(eventSignature, out var weakTable))
                {
                    _logger.LogDebug(
                        "Event signature not found in subscriber lookup.  Event Type: {type}, Channel: {channel}",
                        eventSignature.EventTypeId, eventSignature.Channel);

                    return;
                }

                InvokeHandlers(weakTable, transportData);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Failed while receiving transport data for event type {eventType}.",
                    transportData?.EventType?.FullName);
            }
        }
    }

    /// <summary>
    /// Iterates the table's tokens and skips any whose subscription is gone or already reports this
    /// event instance id. Each remaining handler is scheduled on the thread pool without waiting
    /// for it.
    /// </summary>
    private void InvokeHandlers(WeakReferenceTable<object, Subscription, SubscriptionToken> subscriberTable,
        TransportData transportData)
    {
        foreach (var token in subscriberTable.Tokens)
        {
            if (!subscriberTable.TryGetValue(token, out var subscription))
            {
                continue;
            }

            if (subscription.HasReceivedEvent(transportData.EventInstanceId))
            {
                continue;
            }

            Task.Run(async () =>
            {
                try
                {
                    // The subscriber is looked up when the task runs, so a subscriber removed
                    // between scheduling and running is skipped.
                    if (subscriberTable.TryGetKey(token, out var subscriber))
                    {
                        // Unsafe.As reinterprets the stored delegate without a type check, so the
                        // subscribed TEvent must match the runtime type of EventData, which the
                        // transport built from the resolved type.
                        await Unsafe.As<Func<object, object, Task>>(subscription.Handler)(subscriber, transportData.EventData);
                    }
                }
                catch (Exception e)
                {
                    // Handler exceptions stay inside the task and are only logged; they never
                    // reach the transport or the publisher.
                    _logger.LogError(e, "Failed while invoking handler for event type {eventType}.",
                        transportData?.EventType?.FullName);
                }
            });
        }
    }

    /// <summary>
    /// Builds the debug dump of an event's properties through TypeDescriptor. EventTypeId and
    /// properties marked [NotLogged] are left out. Every other property adds a blank line and then
    /// "Name = value", so a property Count holding 3 contributes a newline, "Count = 3" and another
    /// newline.
    /// </summary>
    private static string GetObjPropsAndValues(object obj)
    {
        var sb = new StringBuilder();

        foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(obj))
        {
            // Skip properties with the [NotLogged] attribute.
            if (p.Name == "EventTypeId" || p.Attributes.OfType<NotLoggedAttribute>().Any())
            {
                continue;
            }

            var name = p.Name;
            var value = p.GetValue(obj);

            sb.AppendLine($"\n{name} = {value}");
        }

        return sb.ToString();
    }
}
