/*
 * Sends the "SendUnsentStateMessages" command through the shared base Execute with no prompt and
 * full fixed at false, so each device's "FullUpdate" entry is false. One selected row shows a
 * progress window; more rows open the results grid.
 */
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.Plugin.Device.ClientActions
{
    public class SendUnsentStateMessagesPlugin : ClientActionsBasePlugin
    {
        public SendUnsentStateMessagesPlugin(IPluginServiceProvider<SendUnsentStateMessagesPlugin> serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities, "SendUnsentStateMessages")
        {
        }

        public string Id => "0ffd6cda-4750-48a9-b8c8-6bd4e51feac2";

        public override string DisplayName => "Send Unsent State Messages";

        public override Task Execute(InputParameters parameters)
        {
            return Execute(parameters, DisplayName, false);
        }
    }
}
