/*
 * Thread-safe map of setting values keyed as plugin:name, with global settings keyed under the
 * __GLOBAL prefix. A plugin named __GLOBAL would share keys with the global settings.
 */
using System.Collections.Concurrent;

namespace Obvilix.Core.ConsoleExtension.Services.Settings;

internal class SettingCache
{
    public bool ContainsGlobal(string name)
    {
        var key = $"{_globalPrefix}:{name}";
        return _cache.ContainsKey(key);
    }

    public bool Contains(string plugin, string name)
    {
        var key = $"{plugin}:{name}";
        return _cache.ContainsKey(key);
    }

    public void Set(string plugin, string name, string value)
    {
        var key = $"{plugin}:{name}";
        _cache[key] = value;
    }

    public void SetGlobal(string name, string value)
    {
        var key = $"{_globalPrefix}:{name}";
        _cache[key] = value;
    }
    
    /// <summary>
    /// Throws KeyNotFoundException for an absent key, so callers check Contains or ContainsGlobal
    /// first. Stored values may be null.
    /// </summary>
    public string Get(string plugin, string name)
    {
        var key = $"{plugin}:{name}";
        return _cache[key];
    }

    public string GetGlobal(string name)
    {
        var key = $"{_globalPrefix}:{name}";
        return _cache[key];
    }

    private ConcurrentDictionary<string, string> _cache = new();
    private string _globalPrefix = "__GLOBAL";
}
