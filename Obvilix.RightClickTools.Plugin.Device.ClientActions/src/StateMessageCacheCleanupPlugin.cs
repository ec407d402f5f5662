/*
 * Sends the "StateMessageCacheCleanup" command through the shared base Execute without a prompt,
 * passing false as the full flag. With several devices selected, the results grid runs the
 * command; with a single row, a progress window collects the per-device messages.
 */
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.Plugin.Device.ClientActions
{
    public class StateMessageCacheCleanupPlugin : ClientActionsBasePlugin
    {
        public StateMessageCacheCleanupPlugin(IPluginServiceProvider<StateMessageCacheCleanupPlugin> serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities, "StateMessageCacheCleanup")
        {
        }

        public string Id => "76690a74-d251-48e3-86da-d388ff6ed14b";

        public override string DisplayName => "State Message Cache Cleanup";

        public override Task Execute(InputParameters parameters)
        {
            return Execute(parameters, DisplayName, false);
        }
    }
}
