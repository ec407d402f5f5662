using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.ConsoleExtension.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Common.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Menu;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.XML;

namespace Obvilix.Core.ConsoleExtension.Tests;

/// <summary>No management server: the console runs server actions itself.</summary>
public class NoServerUrl : IObvilixServerUrlProvider
{
    public string GetServerUri() => null;
}

/// <summary>A console tool's id as the registrars give them.</summary>
public static class EchoTool
{
    public static readonly Guid Id = Guid.Parse("6b4a2c61-3f0e-4f52-9d8b-0a1f2e3d4c5b");
}

/// <summary>
/// The console extension's generator services on a temporary folder. AddConsoleExtensionCore itself cannot run
/// under Mono (it loads plug-in types with WPF fields), so the generator's own services are added here as it adds them.
/// </summary>
public sealed class ConsoleHost : IDisposable
{
    public ConsoleHost(Action<IServiceCollection> register)
    {
        Folder = Path.Combine(Path.GetTempPath(), "obvilix-ce-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Folder);

        var services = new ServiceCollection();
        services.AddLogging();
        services.AddCommonCore();
        services.AddTransient<IPluginLoader, PluginLoader>();
        services.AddTransient<INodeLoader, NodeLoader>();
        services.AddSingleton<IMenuItemFactory, MenuItemFactory>();
        services.AddSingleton<IConsoleXmlGenerator, ConsoleXmlGenerator>();
        services.AddTransient<IPluginExecutor, RecordingExecutor>();
        register(services);
        Services = services.BuildServiceProvider();
    }

    public string Folder { get; }

    public ServiceProvider Services { get; }

    public void Dispose()
    {
        Services.Dispose();
        try { Directory.Delete(Folder, true); } catch { }
    }
}

/// <summary>The menu factory hands the executor to the menu items; generating XML starts nothing.</summary>
public class RecordingExecutor : IPluginExecutor
{
    public Task Start(Guid pluginId, InputParameters inputs) => Task.CompletedTask;
    public Task Start(Type pluginType, InputParameters inputs) => Task.CompletedTask;
    public Task Start<T>(InputParameters inputs = null) where T : IPlugin => Task.CompletedTask;
    public void Shutdown() { }
}
