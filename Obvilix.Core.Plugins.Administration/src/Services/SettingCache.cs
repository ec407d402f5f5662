using Obvilix.Core.Plugins.Base.Settings;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Obvilix.Core.Plugins.Administration.Services;
#nullable disable

public interface ISettingCache
{
    /// <summary>
    /// Get's a setting in a given plugin.
    /// </summary>
    /// <param name="plugin"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    Setting GetSetting(string plugin, string name);

    /// <summary>
    /// Gets a setting in the core server.
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    Setting GetGlobalSetting(string name);

    /// <summary>
    /// Get's all the settings in all plugins.
    /// </summary>
    /// <returns></returns>
    IEnumerable<Setting> GetAllSettings();

    /// <summary>
    /// Is the setting cache populated.
    /// </summary>
    /// <returns></returns>
    bool IsPopulated();

    /// <summary>
    /// Populate the cache with all the given settings.
    /// </summary>
    /// <param name="settings"></param>
    void PopulateCache(IEnumerable<Setting> settings);
}

/// <summary>
/// Setting cache
/// </summary>
public class SettingCache : ISettingCache
{
    private ConcurrentDictionary<string, Setting> _settings = new(StringComparer.OrdinalIgnoreCase);

    public Setting GetGlobalSetting(string name)
    {
        string key = "global:" + name;
        if (_settings.TryGetValue(key, out var setting))
        {
            return setting;
        }

        return null;
    }

    public Setting GetSetting(string plugin, string name)
    {
        var key = plugin + ":" + name;
        if (_settings.TryGetValue(key, out var setting))
        {
            return setting;
        }

        return null;
    }

    /// <summary>
    /// Get all the settings
    /// </summary>
    /// <returns></returns>
    public IEnumerable<Setting> GetAllSettings()
    {
        return _settings.Values;
    }

    /// <summary>
    /// Returns true if the cache has been populated.
    /// </summary>
    /// <returns></returns>
    public bool IsPopulated()
    {
        return _settings.Count > 0;
    }

    /// <summary>
    /// Populates the settings cache.
    /// </summary>
    /// <param name="settings"></param>
    public void PopulateCache(IEnumerable<Setting> settings)
    {
        var newSettings = new ConcurrentDictionary<string, Setting>(StringComparer.OrdinalIgnoreCase);
        foreach (var setting in settings)
        {
            if (setting.Scope == SettingScope.Global)
            {
                newSettings.TryAdd("global:" + setting.Name, setting);
            }
            else
            {
                newSettings.TryAdd(setting.Plugin + ":" + setting.Name, setting);
            }
        }
        _settings = newSettings;
    }
}
