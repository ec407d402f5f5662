/*
 * Holds the devices that were selected, which the background thread reads to build its request,
 * and the result rows. Devices is an ObservableCollection, so bound views update as the plugin
 * adds rows on the dispatcher.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager.AppliedProfileStatus
{
    public class AppliedProfileStatusViewModel
    {
        public ObservableCollection<LabManagerDevice> Devices { get; set; } = new ObservableCollection<LabManagerDevice>();

        public IList<ConfigMgrObject> ConfigMgrDevices { get; set; }
        public LabManagerDevice SelectedDevice { get; set; }

        public AppliedProfileStatusViewModel(IList<ConfigMgrObject> devices)
        {
            ConfigMgrDevices = devices;
        }
    }
}
