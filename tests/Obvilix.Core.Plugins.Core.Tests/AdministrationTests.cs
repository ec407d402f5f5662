using Microsoft.Extensions.DependencyInjection;
using Obvilix.Analytics;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Services.Actions;
using Obvilix.Core.Plugins.Base.Settings;
using Xunit;

namespace Obvilix.Core.Plugins.Core.Tests;

public class AdministrationTests : IDisposable
{
    private readonly CoreHost _host = new();

    public AdministrationTests()
    {
        _host.License.Statuses.Add(new ObvilixLicenseTypeStatus { LicenseType = LicenseType.NoLicense | LicenseType.Automation, Status = ObvilixLicenseFileStatus.Valid });
    }

    public void Dispose() => _host.Dispose();

    private Dictionary<string, string> AllSettings() => _host.Run("Administration", "GetAllSettings")
        .Select(e => Assert.IsType<Setting>(e.Result.Result))
        .ToDictionary(s => s.Scope + ":" + s.Plugin + ":" + s.Name, s => s.Value);

    [Fact]
    public void Settings_are_changed_and_read_back_through_the_administration_plugin()
    {
        // the plug-in defaults ([Setting] of the ConfigMgrServer contract) and the global ones are in the database
        Assert.Equal("9", AllSettings()["Plugin:ConfigMgrServer:WakeOnLanPort"]);

        var change = _host.Run("Administration", "ChangeSetting", new Dictionary<string, object>
        {
            ["PluginName"] = "ConfigMgrServer", ["SettingName"] = "WakeOnLanPort", ["SettingScope"] = (long)SettingScope.Plugin, ["SettingValue"] = "7"
        });
        Assert.True(Assert.Single(change).Result.IsSuccessful, change[0].Result.ErrorMessage);

        Assert.Equal("7", AllSettings()["Plugin:ConfigMgrServer:WakeOnLanPort"]);

        // an unknown setting is not created
        var unknown = _host.Run("Administration", "ChangeSetting", new Dictionary<string, object>
        {
            ["PluginName"] = "ConfigMgrServer", ["SettingName"] = "NoSuchSetting", ["SettingScope"] = (long)SettingScope.Plugin, ["SettingValue"] = "1"
        });
        Assert.False(Assert.Single(unknown).Result.IsSuccessful);
    }

    [Fact]
    public void Analytics_opt_in_is_read_from_the_settings_database()
    {
        bool Enabled()
        {
            using var scope = _host.Services.CreateScope();
            return scope.ServiceProvider.GetRequiredService<IAnalyticsSettings>().IsAnalyticsEnabled().Result;
        }

        _host.Run("Administration", "ChangeSetting", new Dictionary<string, object>
        {
            ["PluginName"] = "", ["SettingName"] = GlobalSettings.ProvideAnalyticsDataToObvilix, ["SettingScope"] = (long)SettingScope.Global, ["SettingValue"] = "false"
        });
        Assert.False(Enabled());

        _host.Run("Administration", "ChangeSetting", new Dictionary<string, object>
        {
            ["PluginName"] = "", ["SettingName"] = GlobalSettings.ProvideAnalyticsDataToObvilix, ["SettingScope"] = (long)SettingScope.Global, ["SettingValue"] = "True"
        });
        Assert.True(Enabled());
    }

    [Fact]
    public void Permissions_of_the_administration_actions_are_published_and_user_permissions_are_left_to_the_server()
    {
        var actions = _host.Services.GetRequiredService<IObvilixActionService>().GetActions()
            .Where(a => a.PluginName == "Administration").ToDictionary(a => a.Name);

        Assert.Equal("LicenseAdministrator", actions["GetLicenses"].RequiredPermission);
        Assert.Equal("AgentAdministrator", actions["DeleteAgent"].RequiredPermission);
        // without a RequiredPermission an action is its own permission
        Assert.Equal("ChangeSetting", actions["ChangeSetting"].RequiredPermission);

        var result = Assert.Single(_host.Run("Administration", "GetPermissionsforUser", new Dictionary<string, object> { ["Sid"] = "S-1-5-21-1" })).Result;
        Assert.False(result.IsSuccessful);
        Assert.Contains("management server", result.ErrorMessage);
    }
}
