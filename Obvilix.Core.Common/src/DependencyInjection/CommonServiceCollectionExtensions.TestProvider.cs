using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Obvilix.Core.Common.Eventing.Extensions;
using Obvilix.Core.Common.Eventing.Internal;
using System;

namespace Obvilix.Core.Common.DependencyInjection;

static partial class CommonServiceCollectionExtensions
{
    // For testing purposes, this code is not dependent on any external project and is pretty much
    // boilerplated so tests can access the actual dependency configuration without constantly recreating
    // the wheel.

    internal static IServiceProvider CreateTestProvider(Action<IServiceCollection> configure)
    {
        IHost host = Host.CreateDefaultBuilder()
            .ConfigureServices((hostContext, services) =>
            {
                services.AddEventPublisher()
                    .AddInProcessTransport()
                    .RegisterHostedSubscriber<TestOkEvent, TestSubscriber>(eventTypeId: TestOkEvent.TypeId)
                    .RegisterEventTypeResolver<TestResolver>();

                configure(services);
            })
            .Build();

        host.Start();
        return host.Services;
    }
}
