/*
 * Asks selected devices to sync their Intune app and compliance policies through a two-grid
 * results window. The single-device overload wraps the computer in a list and uses its name as the
 * description. The list overload confirms, builds one parameter set per computer, sets up and
 * shows the window, then starts the IntuneClient SyncAppAndCompliance action, the same pair
 * checked for permission.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;

namespace Plugin.Device.ConsoleTools.SyncIntunePolicy;

public class SyncIntunePolicyPlugin : MultiDeviceBasePlugin
{
    private readonly IPluginExecutor _pluginExecutor;

    public SyncIntunePolicyPlugin(
        IPluginServiceProvider serviceProvider,
        IDeviceUtilities deviceUtilities,
        IPluginExecutor pluginExecutor)
        : base(serviceProvider, deviceUtilities)
    {
        _pluginExecutor = pluginExecutor;
    }

    public override string DisplayName => "Sync Intune App and Compliance Policy";
    public string Id => "A9938D75-3DE0-4244-9B78-2A57EE5C59CC";

    public override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
    {
        return Execute(new List<ConfigMgrObject>(){ computer }, siteCode, siteServer, computer.Name);
    }

    public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer,
        string description)
    {
        if (MessageBox.Show(
                $"Are you sure you want to run this command on {computers.Count} computer(s)?\n\n" +
                "Note: This action contacts the target device(s) and locally triggers the Sync request.",
                "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
        {
            // Declining stops the executor before any window is created.
            _pluginExecutor.Shutdown();
            return;
        }

        var deviceData = new List<Dictionary<string, object>>();
        foreach (var computer in computers)
        {
            // RunAction gets one dictionary per computer, in the same order as computers, each
            // holding only its ComputerName.
            var data = new Dictionary<string, object>
            {
                { "ComputerName", computer.Name }
            };
            deviceData.Add(data);
        }

        var window = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();

        window.Title = DisplayName + " - " + description;
        window.TopLabel = DisplayName;
        window.MiddleLabel = description;
        window.ConfigMgrObjects = computers;
        window.SiteCode = siteCode;
        window.SmsProvider = siteServer;

        // The sync action starts only after Show completes.
        await window.Show();
        window.RunAction("IntuneClient", "SyncAppAndCompliance", deviceData);
    }

    public override async Task<bool> UserHasPermission() => await _serviceProvider.PermissionService.UserHasPermission("IntuneClient", "SyncAppAndCompliance");
}
