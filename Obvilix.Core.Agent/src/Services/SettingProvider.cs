/*
 * Reads settings through the gateway client and keeps them in the setting cache, answering later
 * reads from the cache. Entries are never removed; they are only overwritten by later fetches.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Analytics;
using Obvilix.Core.Agent.Client;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.Core.Plugins.Base.Settings;

namespace Obvilix.Core.Agent.Services
{
    internal class SettingProvider : IAnalyticsSettings, IReadOnlyPluginSettingProvider
    {
        private readonly SettingCache _cache;
        private readonly AgentGatewayClient _client;

        public SettingProvider(SettingCache cache, AgentGatewayClient client)
        {
            _cache = cache;
            _client = client;
        }

        public async Task<IEnumerable<Setting>> GetAllSettings()
        {
            var settings = await _client.GetAllSettings();

            foreach (var setting in settings)
            {
                // Only Global and Plugin scoped settings are cached; settings with any other scope
                // are returned but not stored.
                if (setting.Scope == SettingScope.Global)
                {
                    _cache.SetGlobal(setting.Name, setting.Value);
                }

                if (setting.Scope == SettingScope.Plugin)
                {
                    _cache.Set(setting.Plugin, setting.Name, setting.Value);
                }
            }

            // Unlike the single-setting reads, this always calls the gateway, so it refreshes
            // cached values.
            return settings;
        }

        public async Task<string> GetGlobalSetting(string name)
        {
            if (_cache.ContainsGlobal(name))
            {
                // ToString turns the cached object back into text, and a cached null gives null.
                return _cache.GetGlobal(name)?.ToString();
            }

            var result = await _client.GetGlobalSetting(name);

            // A null result is cached too, so later calls return null from the cache without
            // asking the gateway again.
            _cache.SetGlobal(name, result);
            return result;
        }

        public async Task<string> GetSetting(string plugin, string name)
        {
            if (_cache.Contains(plugin, name))
            {
                return _cache.Get(plugin, name)?.ToString();
            }

            var result = await _client.GetSetting(plugin, name);

            _cache.Set(plugin, name, result);
            return result;
        }

        public async Task<bool> IsAnalyticsEnabled()
        {
            if (_cache.ContainsGlobal("ProvideAnalyticsDataToObvilix"))
            {
                // The comparison ignores case: "True" and "TRUE" enable analytics, while any other
                // text such as "yes" or "1" does not.
                return _cache.GetGlobal("ProvideAnalyticsDataToObvilix")?.ToString()?.ToLower() == "true";
            }
            var result = await _client.GetGlobalSetting("ProvideAnalyticsDataToObvilix");
            _cache.SetGlobal("ProvideAnalyticsDataToObvilix", result);

            // A null result from the gateway is treated as false.
            return result?.ToLower() == "true";
        }
    }
}
