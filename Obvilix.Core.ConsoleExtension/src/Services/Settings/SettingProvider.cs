/*
 * Answers three global yes-or-no flags: analytics sharing, FQDN use and IP use. A flag is true
 * only when its string value equals true, ignoring case. Each answer comes from SettingCache when
 * the key is present. Otherwise the raw value is fetched, cached (null included) and then
 * interpreted, so each flag is looked up once per cache lifetime.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.Plugins.Base.Data;

namespace Obvilix.Core.ConsoleExtension.Services.Settings;

internal class SettingProvider : ISettingProvider, IAnalyticsSettings
{
    private readonly SettingCache _cache;
    private readonly RmsHttpClient _client;
    private readonly SelfHostedObvilixClient _selfHostedObvilixClient;
    private readonly IWritableOptions<CoreSettings> _coreSettings;
    private readonly IServiceScopeFactory _serviceScopeFactory;

    public SettingProvider(SettingCache cache, RmsHttpClient client, SelfHostedObvilixClient selfHostedObvilixClient, IWritableOptions<CoreSettings> coreSettings, IServiceScopeFactory serviceScopeFactory)
    {
        _cache = cache;
        _client = client;
        _selfHostedObvilixClient = selfHostedObvilixClient;
        _coreSettings = coreSettings;
        _serviceScopeFactory = serviceScopeFactory;
    }

    /// <summary>
    /// Only this flag checks the local database first, taking the first row with this name in any
    /// scope. It falls back to GetUpdatedGlobalSetting when no row exists or the row's value is
    /// null.
    /// </summary>
    public async Task<bool> IsAnalyticsEnabled()
    {
        if (_cache.ContainsGlobal("ProvideAnalyticsDataToObvilix"))
        {
            return _cache.GetGlobal("ProvideAnalyticsDataToObvilix")?.ToLower() == "true";
        }

        using var scope = _serviceScopeFactory.CreateScope();

        var context = scope.ServiceProvider.GetService<AdministrationContext>();
        var analytics = context.Settings.FirstOrDefault(x=>x.Name.Equals("ProvideAnalyticsDataToObvilix"))?.Value;

        if (analytics == null)
        {
            analytics = await GetUpdatedGlobalSetting("ProvideAnalyticsDataToObvilix");
        }

        var analyticsEnabled = analytics?.ToLower() == "true";
        _cache.SetGlobal("ProvideAnalyticsDataToObvilix", analytics);
        return analyticsEnabled;
    }

    public async Task<bool> UseFqdn()
    {
        if (_cache.ContainsGlobal("UseFQDN"))
        {
            return _cache.GetGlobal("UseFQDN")?.ToLower() == "true";
        }

        var result = await GetUpdatedGlobalSetting("UseFQDN");
        var useFqdn = result?.ToLower() == "true";
        _cache.SetGlobal("UseFQDN", result);
        return useFqdn;
    }

    public async Task<bool> UseIP()
    {
        if (_cache.ContainsGlobal("UseIPInsteadOfComputerName"))
        {
            return _cache.GetGlobal("UseIPInsteadOfComputerName")?.ToLower() == "true";
        }

        var result = await GetUpdatedGlobalSetting("UseIPInsteadOfComputerName");
        var useIp = result?.ToLower() == "true";
        _cache.SetGlobal("UseIPInsteadOfComputerName", result);
        return useIp;
    }

    /// <summary>
    /// With no management server configured, it fetches every setting from the self-hosted client
    /// and keeps the value of the last global row with this name, or the empty string if none
    /// matches. Example: global UseFQDN rows False then True give True. With a server configured,
    /// it asks RmsHttpClient for the one global setting.
    /// </summary>
    private async Task<string> GetUpdatedGlobalSetting(string settingName)
    {
        var result = "";

        if (string.IsNullOrEmpty(_coreSettings.Value.ObvilixManagementServer))
        {
            var allSettings = await _selfHostedObvilixClient.GetAllSettings();

            foreach (var setting in allSettings)
            {
                if (setting.Scope == Core.Plugins.Base.Settings.SettingScope.Global && setting.Name == settingName)
                {
                    result = setting.Value;
                }
            }

            return result;
        }

        result = await _client.GetGlobalSetting(settingName);

        return result;
    }
}
