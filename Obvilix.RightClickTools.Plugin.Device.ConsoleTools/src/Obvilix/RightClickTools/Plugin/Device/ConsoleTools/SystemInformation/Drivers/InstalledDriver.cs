/*
 * Describes one installed driver as an expandable row and counts, in Devices, the items held in
 * its Items collection. The constructor hooks Items.CollectionChanged and disables item nesting.
 * Every change then moves Devices by the added count minus the removed count. Device state appears
 * twice: as the raw DeviceState value and as a text explanation computed from it. ToString joins
 * name, class, date, version and ID, and leaves out state and signing.
 */
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;
using System;
using System.Collections.Specialized;
using System.Collections.ObjectModel;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.Drivers
{
    public class InstalledDriver : ExpandableBase
    {
        public InstalledDriver(IExpandableView parentView)
            : base(parentView)
        {
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }

        [ColumnDisplay(DisplayName = "Device Name")]
        public String DeviceName { get; set; }

        [ColumnDisplay(DisplayName = "Device Status")]
        public DeviceState DeviceState { get; set; }

        /// <summary>
        /// Expression-bodied with no backing field, so it cannot be set. It is recomputed from
        /// DeviceState on every read, which means it follows any reassignment of DeviceState.
        /// </summary>
        [ColumnDisplay(DisplayName = "Device Status Explanation")]
        public String DeviceStateExplanation => DeviceState.GetDescription();

        [ColumnDisplay(DisplayName = "Device Class")]
        public String DeviceClass { get; set; }

        /// <summary>
        /// Nullable, so a missing date is stored as null. A null date interpolates as an empty
        /// string in ToString.
        /// </summary>
        [ColumnDisplay(DisplayName = "Driver Date")]
        public DateTime? DriverDate { get; set; }

        [ColumnDisplay(DisplayName = "Driver Version")]
        public String DriverVersion { get; set; }

        [ColumnDisplay(DisplayName = "Is Signed")]
        public Boolean IsSigned { get; set; }

        [ColumnDisplay(DisplayName = "Device ID")]
        public String DeviceID { get; set; }

        public String Key { get; set; }

        private Int32 _devices;
        [ColumnDisplay(DisplayName = "Devices")]
        public Int32 Devices
        {
            get { return _devices; }
            set { SetProperty<Int32>(ref _devices, value); }
        }

        /// <summary>
        /// Hides the inherited handler of the same name with new. Removing three items takes
        /// Devices down by 3, then +0.
        /// </summary>
        private new void Children_CollectionChanged(System.Object sender, NotifyCollectionChangedEventArgs e)
        {
            Devices -= (e.OldItems?.Count ?? 0);
            Devices += (e.NewItems?.Count ?? 0);
        }

        public override String ToString()
        {
            return $"{DeviceName} {DeviceClass} {DriverDate} {DriverVersion} {DeviceID}";
        }
    }
}
