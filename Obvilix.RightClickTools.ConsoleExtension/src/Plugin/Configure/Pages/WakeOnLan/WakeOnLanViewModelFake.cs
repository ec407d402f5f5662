/*
 * Fixed design-time data for the wake-on-LAN page: port 7, five packets and unicast on, with
 * UnsavedChanges always true. Save is implemented explicitly on the interface and throws
 * NotSupportedException whenever it is read through that interface.
 */
namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.Configure.Pages.WakeOnLan
{
    using Obvilix.Core.ConsoleExtension.Plugin.Configure;
    using Obvilix.Windows.Input;

    using System;
    using System.Windows.Input;

    internal class WakeOnLanViewModelFake : IWakeOnLanViewModel
    {
        public bool Executing { get; set; }
        public uint NumberOfPackets { get; set; } = 5;
        public uint Port { get; set; } = 7;
        public bool Unicast { get; set; } = true;
        public bool UnsavedChanges => true;

        ICommand IObvilixConfigurationViewModel.Save => throw new NotSupportedException();
    }
}
