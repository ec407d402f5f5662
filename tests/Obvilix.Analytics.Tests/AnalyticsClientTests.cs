using System.Net.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.DependencyInjection;
using Obvilix.Core.Common.Eventing;
using Obvilix.Core.Common.Eventing.Extensions;
using Obvilix.Analytics.Logging;
using Xunit;

namespace Obvilix.Analytics.Tests;

/// <summary>
/// The static client is configured once per process, so every test here shares it and the server.
/// </summary>
public class AnalyticsClientTests : IClassFixture<AnalyticsServer>
{
    private const string AppId = "5b0c3c2e-9f39-4a57-9d3e-6f0d5c1b2a01";
    private readonly AnalyticsServer _server;

    public AnalyticsClientTests(AnalyticsServer server)
    {
        _server = server;
        AnalyticsClient.Configure(AppId, device: null, applicationVersion: "1.2.3", analyticsUri: server.Uri);
    }

    [Fact]
    public async Task Events_and_exceptions_are_posted_with_the_session()
    {
        await AnalyticsClient.Current.TrackEvent("Started", "console opened", new Dictionary<string, string> { ["Node"] = "Devices" });
        var posted = _server.Next();

        Assert.Equal($"/obvilix/event/create/{AppId}", posted.Path);
        Assert.Equal("Started", (string)posted.Body["Name"]);
        Assert.Equal("console opened", (string)posted.Body["Message"]);
        Assert.Equal("Devices", (string)posted.Body["Properties"]["Node"]);
        Assert.Equal("1.2.3", (string)posted.Body["Session"]["Version"]);

        await AnalyticsClient.Current.TrackException(new InvalidOperationException("boom"));
        posted = _server.Next();

        Assert.Equal($"/obvilix/event/createexception/{AppId}", posted.Path);
        Assert.Equal("boom", (string)posted.Body["Exception"]["Message"]);
    }

    [Fact]
    public void Logged_errors_with_exceptions_are_forwarded_except_network_failures()
    {
        using var factory = LoggerFactory.Create(builder => builder.AddAnalyticsLogger());
        var logger = factory.CreateLogger("Agent");

        logger.LogError(new HttpRequestException("offline"), "Server unreachable");
        logger.LogWarning(new InvalidOperationException("minor"), "Only a warning");
        logger.LogError("No exception");
        Assert.True(_server.StaysQuiet());

        logger.LogError(new InvalidOperationException("broken"), "Job {Job} failed", 7);
        var posted = _server.Next();

        Assert.EndsWith("/event/createexception/" + AppId, posted.Path);
        Assert.Equal("Agent", (string)posted.Body["Properties"]["CategoryName"]);
        Assert.Equal("Job 7 failed", (string)posted.Body["Properties"]["Message"]);
    }

    private class Settings : IAnalyticsSettings
    {
        public static bool Enabled;

        public Task<bool> IsAnalyticsEnabled() => Task.FromResult(Enabled);
    }

    [Fact]
    public async Task Settings_based_client_sends_only_when_enabled_and_forwards_bus_events()
    {
        using var host = Host.CreateDefaultBuilder().ConfigureServices(services =>
        {
            // As the agent and the console join it: the common core bus, the static client and
            // the settings-based client; the resolver as ConfigureAnalytics registers it.
            services.AddCommonCore();
            services.AddEventPublisher().RegisterEventTypeResolver<AnalyticsEventTypeResolver>();
            services.AddSingleton(AnalyticsClient.Current);
            services.AddScoped<IAnalyticsSettings, Settings>();
            services.AddTransient<IAnalyticsClient, SettingsBasedAnalyticsClient>();
        }).Build();
        await host.StartAsync();
        var client = host.Services.GetRequiredService<IAnalyticsClient>();
        var publisher = host.Services.GetRequiredService<IEventPublisher>();

        Settings.Enabled = false;
        await client.TrackEvent("Hidden", "analytics off", null);
        publisher.Publish(new AnalyticsEvent("Hidden", "analytics off"));
        Assert.True(_server.StaysQuiet());

        Settings.Enabled = true;
        publisher.Publish(new AnalyticsEvent(" ", "no name"));
        publisher.Publish(new AnalyticsEvent("FromBus", "published by a plug-in", new Dictionary<string, string> { ["Plugin"] = "Registry" }));
        var posted = _server.Next();

        Assert.Equal("FromBus", (string)posted.Body["Name"]);
        Assert.Equal("Registry", (string)posted.Body["Properties"]["Plugin"]);
        Assert.True(_server.StaysQuiet());
        GC.KeepAlive(client);
        await host.StopAsync();
    }
}
