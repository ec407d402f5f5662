using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.Core.Plugins.Base.Settings;
using Obvilix.RightClickTools.Plugins.SystemInformation;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;
using Xunit;
using Microsoft.Extensions.DependencyInjection;

namespace Obvilix.RightClickTools.Plugins2.Tests;

/// <summary>System information's collection action (the console's device overview) run by name through the engine.</summary>
public class SystemInformationTests
{
    private sealed class NoDataStore : IDataStoreDirectory
    {
        public string GetDirectory() => AppDomain.CurrentDomain.BaseDirectory;
    }

    private static SystemInformationCollectionResult Collect(string computerName, bool pingFirst)
    {
        var state = new HostState();
        state.License(LicenseType.Free);
        state.Settings.Add(new Setting { Scope = SettingScope.Global, Name = GlobalSettings.PingComputerBeforeRunningTools, Value = pingFirst.ToString() });
        using var services = Host.Build(state, s =>
        {
            s.AddPlugin<ISystemInformationPlugin, SystemInformation2>();
            s.AddSingleton<IDataStoreDirectory, NoDataStore>();
            s.AddTransient<ILicenseService, Obvilix.Core.LicenseService.LicenseService>();
        });

        var result = Assert.Single(services.Run("SystemInformation", "SystemInformationCollection", new Dictionary<string, object>
        {
            ["ComputerName"] = computerName,
            [Parameters.LoadComputerSystemInformation] = false, [Parameters.LoadConfigMgrClientCacheInformation] = false,
            [Parameters.LoadConfigMgrClientCacheUsageInformation] = false, [Parameters.LoadConfigMgrClientInformation] = false,
            [Parameters.LoadInventoryInformation] = false, [Parameters.LoadNetworkInformation] = false,
            [Parameters.LoadOperatingSystemInformation] = false, [Parameters.LoadPendingRestartInformation] = false
        }));
        Assert.True(result.IsSuccessful, result.ErrorMessage);
        return (SystemInformationCollectionResult)result.Result;
    }

    [Fact]
    public void Collection_reports_the_local_machine_without_an_on_off_check_when_pinging_is_off()
    {
        var local = Collect(Environment.MachineName, pingFirst: false);

        Assert.Equal(Environment.MachineName, local.ComputerName);
        Assert.Equal("On / Off Check Disabled", local.OnOff);
    }

    [Fact]
    public void Collection_reports_a_device_that_does_not_answer_as_off()
    {
        Assert.Equal("Off", Collect("pc-that-is-off.invalid", pingFirst: true).OnOff);
    }
}
