using System;
using System.Threading.Tasks;

namespace Obvilix.Core.Common.Eventing.Host;

/// <summary>
/// Be sure to register any instance of this class in the DI container using singleton.
/// This will allow it to be found by the starting host and begin listening for events.
/// </summary>
internal class HostedSubscription : IHostedSubscription
{
    public HostedSubscription(Guid eventTypeId, Guid channel, Func<object, object, Task> handler, object subscriber)
    {
        EventTypeId = eventTypeId;
        Channel = channel;
        Handler = handler;
        Subscriber = subscriber;
    }

    public Guid Channel { get; }

    public Guid EventTypeId { get; }

    public Func<object, object, Task> Handler { get; }

    public object Subscriber { get; }
}
