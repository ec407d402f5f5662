/*
 * Turns a map of allowed plugin settings into four search-source flags, ConfigMgr, AD, MBAM and
 * EntraId, each starting false so any source with no matching key stays off. For the self-hosted
 * client type, the mere presence of a recognised plugin key turns its source on. Otherwise each
 * key's flag comes from reading the named setting through the provider and parsing it as a
 * boolean. Keys outside the four recognised plugin names change no flag in either path.
 */
using Obvilix.Core.Plugins.Base.Services.Settings;
using System.Collections.Generic;

namespace Plugin.Device.Security.Common
{
    /// <summary>
    /// Shared helper for both the ConsoleExtension and
    /// the self-hosted agent to determine which key-search sources are enabled.
    /// </summary>
    internal static class EnabledSearchSources
    {
        internal static Dictionary<string, bool> GetEnabledSources(
            string obvilixClientType,
            Dictionary<string, string> allowedPluginSettings,
            IReadOnlyPluginSettingProvider settingProvider)
        {
            Dictionary<string, bool> result = new Dictionary<string, bool>
            {
                { "ConfigMgr", false },
                { "AD", false },
                { "MBAM", false },
                { "EntraId", false }
            };

            // Exact, case-sensitive match; any other value, null included, falls through to the
            // provider-based path.
            if (obvilixClientType == "SelfHostedObvilixClient")
            {
                // Self-hosted agent: every allowed plugin enables its source.
                foreach (KeyValuePair<string, string> pair in allowedPluginSettings)
                {
                    switch (pair.Key)
                    {
                        case "ActiveDirectory": result["AD"] = true; break;
                        case "ConfigMgrServer": result["ConfigMgr"] = true; break;
                        case "MBAM": result["MBAM"] = true; break;
                        case "MicrosoftGraph": result["EntraId"] = true; break;
                    }
                }
                return result;
            }

            // ConsoleExtension — read admin-approved settings via IReadOnlyPluginSettingProvider.
            foreach (KeyValuePair<string, string> pair in allowedPluginSettings)
            {
                // The setting is read for every key, recognised or not, and text that is not a
                // boolean enables the source because of the true default.
                bool enabled = TryGetBoolSetting(settingProvider, pair.Key, pair.Value, defaultValue: true);

                switch (pair.Key)
                {
                    case "ActiveDirectory":
                        result["AD"] = enabled;
                        break;
                    case "ConfigMgrServer":
                        result["ConfigMgr"] = enabled;
                        break;
                    case "MBAM":
                        result["MBAM"] = enabled;
                        break;
                    case "MicrosoftGraph":
                        result["EntraId"] = enabled;
                        break;
                }
            }

            return result;
        }

        private static bool TryGetBoolSetting(
            IReadOnlyPluginSettingProvider settingProvider,
            string pluginName,
            string settingName,
            bool defaultValue = true)
        {
            string raw = settingProvider.GetSetting(pluginName, settingName).Result;

            bool parsed;
            // bool.TryParse ignores case and surrounding whitespace, so " True " gives true, while
            // "1", "yes", empty or null all fall back to the default.
            if (bool.TryParse(raw, out parsed))
            {
                return parsed;
            }

            // If setting can't be parsed, use the default.
            return defaultValue;
        }
    }
}
