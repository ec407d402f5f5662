/*
 * Hosted test subscriber that answers each TestOkEvent by publishing a TestFailEvent. The error
 * text echoes the received message followed by Pong, and the returned task is already complete.
 */
using Obvilix.Core.Common.Eventing.Host;
using System.Threading.Tasks;

namespace Obvilix.Core.Common.Eventing.Internal;

internal class TestSubscriber : IHostedEventSubscriber<TestOkEvent>
{
    private readonly IEventPublisher _eventPublisher;

    public TestSubscriber(IEventPublisher eventPublisher)
    {
        _eventPublisher = eventPublisher;
    }

    public Task HandleEvent(TestOkEvent eventData)
    {
        _eventPublisher.Publish(new TestFailEvent($"Received {eventData.Message}. Pong."));
        return Task.CompletedTask;
    }
}
