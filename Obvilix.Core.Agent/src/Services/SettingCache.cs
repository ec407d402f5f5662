/*
 * Holds settings in one thread-safe dictionary keyed by "scope:name": plugin settings use the
 * plugin name as scope and globals use the "__GLOBAL" prefix, so Set("p", "x", v) stores under
 * "p:x" and SetGlobal("x", v) under "__GLOBAL:x".
 */
using System.Collections.Concurrent;

namespace Obvilix.Core.Agent.Services
{
    internal class SettingCache
    {
        private ConcurrentDictionary<string, object> _cache = new ConcurrentDictionary<string, object>();

        private string _globalPrefix = "__GLOBAL";

        public bool ContainsGlobal(string name)
        {
            var key = _globalPrefix + ":" + name;
            return _cache.ContainsKey(key);
        }

        public bool Contains(string plugin, string name)
        {
            var key = plugin + ":" + name;
            return _cache.ContainsKey(key);
        }

        public void Set(string plugin, string name, object value)
        {
            var key = plugin + ":" + name;
            _cache[key] = value;
        }

        public void SetGlobal(string name, object value)
        {
            var key = _globalPrefix + ":" + name;
            _cache[key] = value;
        }

        public object Get(string plugin, string name)
        {
            var key = plugin + ":" + name;
            // The indexer throws KeyNotFoundException for a missing key, so callers check Contains
            // first; a null value may be stored and returned.
            return _cache[key];
        }

        public object GetGlobal(string name)
        {
            var key = _globalPrefix + ":" + name;
            return _cache[key];
        }
    }
}
