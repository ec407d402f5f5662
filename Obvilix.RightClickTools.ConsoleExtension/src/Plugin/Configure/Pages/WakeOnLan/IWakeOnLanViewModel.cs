/*
 * Wake-on-LAN configuration view model: packet count and port as unsigned values, so neither can
 * be negative, plus a Unicast switch.
 */
using Obvilix.Core.ConsoleExtension.Plugin.Configure;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.Configure.Pages.WakeOnLan
{
    internal interface IWakeOnLanViewModel : IObvilixConfigurationViewModel
    {
        uint NumberOfPackets { get; set; }
        uint Port { get; set; }
        bool Unicast { get; set; }
    }
}
