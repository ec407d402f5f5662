using System.Collections.Concurrent;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Win32;
using RegistryKey = Microsoft.Win32.RegistryKey;
using Obvilix.Core.Common.DependencyInjection;
using Obvilix.Core.Common.Eventing;
using Obvilix.Core.Common.Eventing.Events;
using Obvilix.Core.Common.LocalSystem;
using Xunit;

namespace Obvilix.Core.Common.Tests;

public class CommonCoreTests : IDisposable
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);
    private readonly IHost _host;
    private readonly string _registryDir = Path.Combine(Path.GetTempPath(), "obvilix-registry-" + Guid.NewGuid());

    public CommonCoreTests()
    {
        // Mono keeps the machine registry in files; point it at a folder of this test's own.
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", _registryDir);

        _host = Host.CreateDefaultBuilder().ConfigureServices(services => services.AddCommonCore()).Build();
        _host.Start();
    }

    public void Dispose()
    {
        _host.Dispose();
        if (Directory.Exists(_registryDir))
        {
            Directory.Delete(_registryDir, true);
        }
    }

    [Fact]
    public void Core_event_is_delivered_on_its_channel_until_unsubscribed()
    {
        var publisher = _host.Services.GetRequiredService<IEventPublisher>();
        var channel = Guid.NewGuid();
        var received = new BlockingCollection<Guid>();
        var listener = new object();
        var token = publisher.Subscribe<object, ActionCompleteEvent>(listener, ActionCompleteEvent.TypeId, channel, (_, e) =>
        {
            received.Add(e.JobId);
            return Task.CompletedTask;
        });
        var jobId = Guid.NewGuid();

        publisher.Publish(new ActionCompleteEvent(Guid.NewGuid(), DateTimeOffset.UtcNow)); // default channel
        publisher.Publish(new ActionCompleteEvent(jobId, DateTimeOffset.UtcNow), channel);

        Assert.True(received.TryTake(out var got, Wait));
        Assert.Equal(jobId, got);
        Assert.True(publisher.IsSubscribed(listener, ActionCompleteEvent.TypeId, channel));

        Assert.True(publisher.Unsubscribe(token));
        Assert.False(publisher.IsSubscribed(token));
        publisher.Publish(new ActionCompleteEvent(Guid.NewGuid(), DateTimeOffset.UtcNow), channel);
        Assert.False(received.TryTake(out _, TimeSpan.FromMilliseconds(500)));
        GC.KeepAlive(listener);
    }

    [Fact]
    public void Console_server_url_is_saved_trimmed_and_invalid_ones_are_refused()
    {
        var registry = _host.Services.GetRequiredService<IRegistry>();
        const string keyPath = @"SOFTWARE\Obvilix Software\Obvilix Console Extension";

        Assert.False(registry.SaveRmsServerUrl("https://server.test").IsSuccess); // key not there yet

        using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
        {
            baseKey.CreateSubKey(keyPath).Dispose();
        }

        var saved = registry.SaveRmsServerUrl("  https://server.test/rms/  ");
        Assert.True(saved.IsSuccess);
        Assert.Equal("https://server.test/rms", saved.Value);
        Assert.False(registry.SaveRmsServerUrl("not a uri").IsSuccess);

        using var key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(keyPath);
        Assert.Equal("https://server.test/rms", key.GetValue("ServerUri"));
    }

    [Fact]
    public void Subkeys_are_created_and_opened_under_the_key_they_are_called_on()
    {
        var registry = _host.Services.GetRequiredService<IRegistry>();

        using var baseKey = registry.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
        using var parent = baseKey.CreateSubKey(@"SOFTWARE\Obvilix Software\Tests");
        using (var child = parent.CreateSubKey("Child"))
        {
            child.SetValue("Name", "value", RegistryValueKind.String);
        }

        using var reopened = parent.OpenSubKey("Child", false);
        Assert.Equal("value", reopened.GetValue("Name"));
    }
}
