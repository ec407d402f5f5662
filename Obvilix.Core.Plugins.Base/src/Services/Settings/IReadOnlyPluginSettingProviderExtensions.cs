/*
 * Boolean shortcuts over global settings: each reads the setting by its GlobalSettings key and is
 * true only when the stored text, lower-cased, equals "true".
 */
using System.ComponentModel.Design;

namespace Obvilix.Core.Plugins.Base.Services.Settings
{
    using System;
    using System.Threading.Tasks;

    using Obvilix.Core.Plugins.Base.Settings;

    public static class IReadOnlyPluginSettingProviderExtensions
    {
        public static async Task<bool> UseIpInsteadOfComputerName(this IReadOnlyPluginSettingProvider settingProvider)
        {
            // A missing setting gives null, and null == "true" is false; "True" or "TRUE" count as
            // true, but " true" or "1" do not.
            return (await settingProvider.GetGlobalSetting(GlobalSettings.UseIpInsteadOfComputerName))?.ToLower() == "true";
        }

        public static async Task<bool> VerifyComputerNameViaWmi(this IReadOnlyPluginSettingProvider settingProvider)
        {
            return (await settingProvider.GetGlobalSetting(GlobalSettings.VerifyComputerNameViaWmi))?.ToLower() == "true";
        }

        public static async Task<bool> PingComputerBeforeRunningTools(this IReadOnlyPluginSettingProvider settingProvider)
        {
            return (await settingProvider.GetGlobalSetting(GlobalSettings.PingComputerBeforeRunningTools))?.ToLower() == "true";
        }

        public static async Task<bool> DnsReverseLookup(this IReadOnlyPluginSettingProvider settingProvider)
        {
            return (await settingProvider.GetGlobalSetting(GlobalSettings.DnsReverseLookup))?.ToLower() == "true";
        }

        public static async Task<bool> UseFQDN(this IReadOnlyPluginSettingProvider settingProvider)
        {
            // The key looked up is the constant's value, "UseFQDN", not the method's spelling.
            return (await settingProvider.GetGlobalSetting(GlobalSettings.UseFqdn))?.ToLower() == "true";
        }
    }
}
