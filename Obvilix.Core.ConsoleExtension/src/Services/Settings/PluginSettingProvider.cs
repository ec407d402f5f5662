/*
 * Reads plugin and global settings from the local AdministrationContext database, or from the
 * server through RmsHttpClient when the URL provider returns a server address. Single-setting
 * lookups check SettingCache first and store what they fetch, so later calls for the same key
 * touch neither the database nor the network. GetAllSettings does not use the cache. Database
 * reads are serialized by one semaphore per provider instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Data;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Setting = Obvilix.Core.Plugins.Base.Settings.Setting;

namespace Obvilix.Core.ConsoleExtension.Services.Settings;

internal class PluginSettingProvider : IReadOnlyPluginSettingProvider
{
    public PluginSettingProvider(RmsHttpClient client, IServiceProvider serviceProvider, SettingCache settingCache, IObvilixServerUrlProvider urlProvider)
    {
        _client = client;
        _urlProvider = urlProvider;
        _serviceProvider = serviceProvider;
        _settingCache = settingCache;
    }

    /// <summary>
    /// The local path copies each stored row into a new Setting with the same five fields. The
    /// remote path returns the client's list as is.
    /// </summary>
    public async Task<IEnumerable<Setting>> GetAllSettings()
    {
        using var scope = _serviceProvider.CreateScope();
        var context = scope.ServiceProvider.GetService<AdministrationContext>();

        if (string.IsNullOrEmpty(_urlProvider.GetServerUri()))
        {
            var settings = new List<Setting>();

            await _contextSemaphore.WaitAsync();

            try
            {
                foreach (var setting in await context.Settings.ToListAsync())
                {
                    settings.Add(new Setting()
                    {
                        Name = setting.Name,
                        Plugin = setting.Plugin,
                        Scope = setting.Scope,
                        Type = setting.Type,
                        Value = setting.Value
                    });
                }
            }
            finally
            {
                _contextSemaphore.Release();
            }

            return settings;
        }

        return await _client.GetAllSettings();
    }

    public async Task<string> GetGlobalSetting(string name)
    {
        using var scope = _serviceProvider.CreateScope();
        var context = scope.ServiceProvider.GetService<AdministrationContext>();

        // A cached null counts as present, so a null fetched once is returned from the cache
        // without another lookup.
        if (_settingCache.ContainsGlobal(name))
        {
            return _settingCache.GetGlobal(name);
        }

        if (string.IsNullOrEmpty(_urlProvider.GetServerUri()))
        {
            await _contextSemaphore.WaitAsync();
            try
            {
                // SingleAsync throws when zero rows, or more than one global row, have this name.
                // The exception reaches the caller, the finally still releases the semaphore, and
                // nothing is cached.
                var setting = await context.Settings.Where(s =>
                        s.Name == name &&
                        s.Scope == Core.Plugins.Base.Settings.SettingScope.Global)
                    .AsNoTracking()
                    .SingleAsync();

                _settingCache.SetGlobal(name, setting.Value);

                return setting.Value;
            }
            finally
            {
                _contextSemaphore.Release();
            }
        }

        // The remote result is cached exactly as returned, null included.
        var result = await _client.GetGlobalSetting(name);

        _settingCache.SetGlobal(name, result);

        return result;
    }

    public async Task<string> GetSetting(string plugin, string name)
    {
        using var scope = _serviceProvider.CreateScope();
        var context = scope.ServiceProvider.GetService<AdministrationContext>();

        if (_settingCache.Contains(plugin, name))
        {
            return _settingCache.Get(plugin, name);
        }

        if (string.IsNullOrEmpty(_urlProvider.GetServerUri()))
        {
            await _contextSemaphore.WaitAsync();
            try
            {
                // Matches plugin and name in any scope, so exactly one row with that pair must
                // exist or SingleAsync throws.
                var setting = await context.Settings.Where(s => s.Name == name && s.Plugin == plugin)
                    .AsNoTracking()
                    .SingleAsync();
                _settingCache.Set(plugin, name, setting.Value);
                return setting.Value;
            }
            finally
            {
                _contextSemaphore.Release();
            }
        }

        var result = await _client.GetSetting(plugin, name);
        _settingCache.Set(plugin, name, result);
        return result;
    }

    private readonly RmsHttpClient _client;
    private readonly IObvilixServerUrlProvider _urlProvider;
    private readonly IServiceProvider _serviceProvider;
    private readonly SettingCache _settingCache;

    /// <summary>
    /// Allows only one database query at a time across all calls on this instance. Each WaitAsync
    /// is paired with a Release in a finally.
    /// </summary>
    private readonly SemaphoreSlim _contextSemaphore = new(1, 1);
}
