/*
 * Registers shared core services in a dependency injection collection, along with optional SignalR
 * client pieces. AddCommonCore adds singleton system abstractions, then the event publisher with
 * its in-process transport and the core event-type resolver. AddPersistentSignalRHostedService
 * adds the connection builder, both option objects, a reconnect service, a request queue and a
 * prerequisite service, and then the caller's background service. AddSignalRClientOptions binds
 * options from configuration. Only the SignalR methods return the collection for chaining.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Obvilix.Core.Common.Collections;
using Obvilix.Core.Common.Diagnostics;
using Obvilix.Core.Common.Eventing;
using Obvilix.Core.Common.Eventing.Extensions;
using Obvilix.Core.Common.Eventing.Internal;
using Obvilix.Core.Common.LocalSystem;
using Obvilix.Core.Common.SignalR;
using Obvilix.Core.Common.SignalR.Options;
using Obvilix.Core.Common.SignalR.Requests;

namespace Obvilix.Core.Common.DependencyInjection;

/// <summary>
/// Extension methods for the Common Core Services.
/// </summary>
public static partial class CommonServiceCollectionExtensions
{
    public static void AddCommonCore(this IServiceCollection services)
    {
        services.AddSingleton<IIocContainer, IocContainer>();
        services.AddSingleton<ISystemTime, SystemTime>();
        services.AddSingleton<IFileSystem, FileSystem>();
        services.AddSingleton<IRegistry, Registry>();
        services.AddSingleton<IEnvironmentHelper, EnvironmentHelper>();
        // Transient, unlike the singletons above, so each resolution creates a new factory.
        services.AddTransient<IStreamingQueueFactory, StreamingQueueFactory>();

        services.AddEventPublisher()
            .AddInProcessTransport()
            .RegisterEventTypeResolver<CoreEventTypeResolver>();
    }

    public static IServiceCollection AddPersistentSignalRHostedService<THostedService, TSignalRReconnectService>(
        this IServiceCollection services, PersistentSignalRConnectionOptions connectionOptions,
        SignalRReconnectServiceOptions reconnectOptions)
        where THostedService : BackgroundService
            where TSignalRReconnectService : class, ISignalRReconnectService
    {
        services.AddTransient<IHubConnectionWrapperBuilder, HubConnectionWrapperBuilder>();
        // The option objects passed in are registered as they are, so every consumer receives
        // those same instances.
        services.AddSingleton(connectionOptions);
        services.AddSingleton(reconnectOptions);
        services.AddSingleton<ISignalRReconnectService, TSignalRReconnectService>();
        // A singleton, so every consumer resolving the queue interface shares one queue instance.
        services.AddSingleton<IObvilixQueue<ISignalRRequestQueueItem>, ObvilixQueue<ISignalRRequestQueueItem>>();
        services.AddSingleton<IPersistentSignalRPrerequisiteService, PersistentSignalRPrerequisiteService>();
        services.AddHostedService<THostedService>();

        return services;
    }

    public static IServiceCollection AddSignalRClientOptions(this IServiceCollection services,
        IConfiguration configuration)
    {
        // A missing section binds to null, and a default-constructed options object is registered
        // instead.
        SignalRClientOptions signalrClientOptions = configuration.GetSection(key: "SignalRClientOptions").Get<SignalRClientOptions>() ?? new();
        services.AddSingleton(signalrClientOptions);
        return services;
    }
}
