using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure;

/// <summary>
/// Opens the configuration window. The executors run it without the licence and permission check.
/// </summary>
public class ConfigurePlugin(IServiceProvider serviceProvider) : IPlugin
{
    public string DisplayName => "Configure";

    public Task<bool> UserHasPermission() => Task.FromResult(true);

    public Task Execute(InputParameters parameters)
    {
        new ConfigurePluginView { DataContext = serviceProvider.GetRequiredService<IConfigurePluginViewModel>() }.Show();
        return Task.CompletedTask;
    }
}
