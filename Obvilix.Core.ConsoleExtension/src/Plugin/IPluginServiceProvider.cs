using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Services.Settings;
using Obvilix.Core.ConsoleExtension.Shared.UI.ObvilixMessageBox;

namespace Obvilix.Core.ConsoleExtension.Plugin;

/// <summary>
/// Contains the services available at runtime to plugins executed in the console.
/// </summary>
public interface IPluginServiceProvider
{
    /// <summary>
    /// A obvilix client which can be used to make obvilix server requests.
    /// </summary>
    IObvilixClientFactory ClientFactory { get; }

    /// <summary>
    /// An ILogger instance that can be used to log messages to the console extension's log files.
    /// </summary>
    ILogger Logger { get; }
    
    /// <summary>
    /// Service for showing simple message boxes, MAKE SURE TO USE THIS INSTEAD OF MAKING YOUR OWN BECAUSE IT PARENTS QUITE SMART DIALOGS TO THE RIGHT WINDOW.
    /// </summary>
    IMessageBoxService MessageBoxService { get; }
    
    /// <summary>
    /// Service that checks your permissions to launch certain plugins. Most plugins have one called launch, check that before executing so users don't have to see an error message.
    /// </summary>
    IPermissionService PermissionService { get; }
    
    /// <summary>
    /// Service that allows you to execute other plugins, like launching a task sequence about a device you're in console about.
    /// </summary>
    IPluginExecutor PluginExecutor { get; }
    
    /// <summary>
    /// Service that provides some basic settings about the console process, such as values saved in the app config.
    /// </summary>
    ISettingProvider SettingProvider { get; }
    
    /// <summary>
    /// Dispatcher that dispatches events to the UI resolvers in order to ensure that running async code with Task.Result won't deadlock the host process.
    /// </summary>
    IUiDispatcher UiDispatcher { get; }
    
    /// <summary>
    /// Service that provides window utilities for resolving Views, getting the top window, and opening / closing windows. 
    /// </summary>
    IWindowService WindowService { get; }
}

/// <summary>
/// Contains the services available at runtime to plugins executed in the console with generic plugin service types.
/// </summary>
/// <typeparam name="T">A obvilix console extension plugin.</typeparam>
public interface IPluginServiceProvider<T> : IPluginServiceProvider where T : IPlugin
{ 
    /// <summary>
    /// A typed logger instance that can be used to log messages to the console extension's log files.
    /// !LABELS THE LOG MESSAGES WITH WHICH PLUGIN IT WAS CALLED FROM FOR DEBUGGING!
    /// </summary>
    new ILogger<T> Logger { get; }
}
