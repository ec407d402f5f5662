using System.Collections.Concurrent;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Common.DependencyInjection;
using Obvilix.Core.Common.Eventing;
using Obvilix.Core.Common.Eventing.Extensions;
using Obvilix.Core.Common.Eventing.Internal;
using Xunit;

namespace Obvilix.Core.Common.Tests;

public class EventingTests
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    [Theory]
    [InlineData("InProcess")]
    [InlineData("NamedPipes")]
    public void Published_event_reaches_hosted_subscriber_which_answers(string transport)
    {
        var provider = CommonServiceCollectionExtensions.CreateTestProvider(services =>
        {
            if (transport == "NamedPipes")
            {
                var builder = services.AddEventPublisher();
                builder.ClearTransports();
                builder.AddNamedPipesTransport(".", "obvilix-events");
            }
        });
        var publisher = provider.GetRequiredService<IEventPublisher>();
        var answers = new BlockingCollection<string>();
        var listener = new object();
        publisher.Subscribe<object, TestFailEvent>(listener, TestFailEvent.TypeId, (_, e) =>
        {
            answers.Add(e.Error);
            return Task.CompletedTask;
        });

        publisher.Publish(new TestOkEvent("ping"));

        Assert.True(answers.TryTake(out var answer, Wait));
        Assert.Equal("Received ping. Pong.", answer);
        GC.KeepAlive(listener);
    }
}
