/*
 * Caches, for each console tool id, whether the current user may use that tool.
 * PopulatePermissions resolves every registered IPlugin on the UI thread, awaits each plugin's
 * UserHasPermission, and maps the plugin type to its tool id through IPluginLoader. A semaphore
 * lets only one population run at a time. Lookups report false until loading completes, and a
 * failed population clears the cache so that a later call retries.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Plugin;

namespace Obvilix.Core.ConsoleExtension.Services;

public interface IToolPermissionCache
{
    bool HasPermission(System.Guid consoleToolId);
    Task<bool> HasPermissionAsync(System.Guid consoleToolId);
    bool PermissionsLoaded();
    Task PopulatePermissions();
}

internal class ToolPermissionCache : IToolPermissionCache
{
    public ToolPermissionCache(IPluginLoader pluginLoader, IServiceProvider serviceProvider, IUiDispatcher uiDispatcher, ILogger<ToolPermissionCache> logger)
    {
        _pluginLoader = pluginLoader;
        _serviceProvider = serviceProvider;
        _uiDispatcher = uiDispatcher;
        _logger = logger;
    }

    /// <summary>
    /// Does not wait: when the cache is not loaded, it starts population without awaiting it and
    /// returns false for this call. An unknown id also returns false.
    /// </summary>
    public bool HasPermission(Guid consoleToolId)
    {
        if (!PermissionsLoaded())
        {
            PopulatePermissions();
            return false;
        }

        if (_permissionsCache.TryGetValue(consoleToolId, out var hasPermission))
        {
            return hasPermission;
        }

        return false;
    }

    /// <summary>
    /// Awaits population first. Still returns false if population failed, or for an id that no
    /// plugin maps to.
    /// </summary>
    public async Task<bool> HasPermissionAsync(Guid consoleToolId)
    {
        if (!PermissionsLoaded())
        {
            await PopulatePermissions();
        }

        if (!PermissionsLoaded())
        {
            return false;
        }

        if (_permissionsCache.TryGetValue(consoleToolId, out var hasPermission))
        {
            return hasPermission;
        }

        return false;
    }

    /// <summary>
    /// Both checks are needed because the dictionary is assigned before population finishes. The
    /// flag becomes true only after every plugin has been recorded.
    /// </summary>
    public bool PermissionsLoaded()
    {
        return _permissionsCache != null && _permissionsLoaded;
    }

    public async Task PopulatePermissions()
    {
        await _permissionsSemaphore.WaitAsync();

        using var logScope = _logger.BeginScope($"{nameof(PopulatePermissions)}");

        _logger.LogDebug("Start");

        var populateFailed = false;

        try
        {
            // Builds only while the dictionary is null. Once it is built, later calls go straight
            // to the finally and leave it unchanged.
            if (_permissionsCache == null)
            {
                _logger.LogInformation("Populating permission cache.");
                _permissionsCache = new ConcurrentDictionary<Guid, Boolean>();

                IEnumerable<Plugin.IPlugin> plugins = null;
                _uiDispatcher.Invoke((Action)(() =>
                {
                    plugins = _serviceProvider.GetServices<Plugin.IPlugin>();
                }));

                // plugins stays null when the dispatcher call fails, for example with no WPF
                // application, because UiDispatcher returns a failed Result rather than throwing.
                if (plugins == null) throw new InvalidOperationException("The console tools could not be resolved on the UI thread.");

                foreach (var plugin in plugins)
                {
                    var hasPermission = await plugin.UserHasPermission();

                    var consolePlugin = _pluginLoader.Get(plugin.GetType());

                    // Adds the id only when it is absent, so if two plugins map to the same tool
                    // id, the first one's answer is kept.
                    while (!_permissionsCache.ContainsKey(consolePlugin.Id) &&
                           !_permissionsCache.TryAdd(consolePlugin.Id, hasPermission))
                    {
                    };
                }

                _permissionsLoaded = true;
                _logger.LogInformation("Populating permission cache complete.");
            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to populate the permissions cache:");
            populateFailed = true;
            _permissionsCache = null;
        }
        finally
        {
            // After a failure the dictionary is null and the flag false. After success the flag is
            // true and the dictionary non-null.
            _permissionsLoaded = !populateFailed;

            if (_permissionsCache == null && !populateFailed)
            {
                _permissionsCache = new ConcurrentDictionary<Guid, bool>();
            }

            _permissionsSemaphore.Release();
            _logger.LogDebug("End");
        }
    }

    private readonly SemaphoreSlim _permissionsSemaphore = new(1, 1);
    // ReSharper disable once InconsistentNaming
    private volatile bool _permissionsLoaded = false;
    private readonly IPluginLoader _pluginLoader;
    private readonly IServiceProvider _serviceProvider;
    private readonly IUiDispatcher _uiDispatcher;
    private readonly ILogger<ToolPermissionCache> _logger;

    private ConcurrentDictionary<Guid, Boolean> _permissionsCache;
}
