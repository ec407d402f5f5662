/*
 * Runs "WindowsInstallerSourceListUpdateCycle" through the shared base Execute, passing false for
 * full and showing no prompt. A selection with an empty description gets the grid title "Windows
 * Installer Source List Update Cycle - Multiple Devices" from the base class fallback.
 */
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.Plugin.Device.ClientActions
{
    public class WindowsInstallerSourceListUpdateCyclePlugin : ClientActionsBasePlugin
    {
        public WindowsInstallerSourceListUpdateCyclePlugin(IPluginServiceProvider<WindowsInstallerSourceListUpdateCyclePlugin> serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities, "WindowsInstallerSourceListUpdateCycle")
        {
        }

        public string Id => "aae16a66-c7e1-4e62-9a6a-079a00d71aaa";

        public override string DisplayName => "Windows Installer Source List Update Cycle";

        public override Task Execute(InputParameters parameters)
        {
            return Execute(parameters, DisplayName, false);
        }
    }
}
