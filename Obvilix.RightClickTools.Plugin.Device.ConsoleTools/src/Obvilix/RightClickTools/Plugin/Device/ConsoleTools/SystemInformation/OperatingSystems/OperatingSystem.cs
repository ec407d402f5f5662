/*
 * Groups computers by OS build, name and version. The outer class is a row with a Devices count,
 * and the nested OSDevice carries one computer's details. The constructor subscribes to
 * Items.CollectionChanged, so every add or remove changes Devices by the difference in counts;
 * item nesting is not set here. OSDevice gives IP and Domain column headings. It adds the console
 * user, a pending-restart flag, the install date and the last restart.
 */
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System;
using System.Collections.Specialized;
using System.Collections.ObjectModel;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.OperatingSystems
{
    public class OperatingSystem : ExpandableBase
    {
        public OperatingSystem(IExpandableView parentView)
            : base(parentView)
        {
            Items.CollectionChanged += Children_CollectionChanged;
        }
        /// <summary>
        /// Declared new private to hide the inherited handler of the same name. Adding 4 items and
        /// then removing 1 takes Devices from 0 to 4 to 3.
        /// </summary>
        new private void Children_CollectionChanged(System.Object sender, NotifyCollectionChangedEventArgs e)
        {
            Devices -= (e.OldItems?.Count ?? 0);
            Devices += (e.NewItems?.Count ?? 0);
        }

        [ColumnDisplay(DisplayName = "OS Build")]
        public String OSBuild { get; set; }

        [ColumnDisplay(DisplayName = "OS Name")]
        public String OSName { get; set; }

        [ColumnDisplay(DisplayName = "OS Version")]
        public String OSVersion { get; set; }

        private Int32 _devices;
        [ColumnDisplay(DisplayName = "Devices")]
        public Int32 Devices
        {
            get { return _devices; }
            set { SetProperty<Int32>(ref _devices, value); }
        }

        public override String ToString()
        {
            return $"{OSBuild} {OSName} {OSVersion}";
        }

        /// <summary>
        /// Lists INotifyPropertyChanged explicitly alongside ExpandableBase. All its properties are
        /// auto-properties, so setting them does not go through SetProperty.
        /// </summary>
        public class OSDevice : ExpandableBase, System.ComponentModel.INotifyPropertyChanged, IConfigMgrObject
        {
            public OSDevice(IExpandableView parentView) : base(parentView){}


            [ColumnDisplay(DisplayName = "Computer Name")]
            public String ComputerName { get; set; }

            [ColumnDisplay(DisplayName = "IP Address")]
            public String IP { get; set; }

            [ColumnDisplay(DisplayName = "Domain")]
            public String Domain { get; set; }

            [ColumnDisplay(DisplayName = "Console User")]
            public String ConsoleUser { get; set; }

            [ColumnDisplay(DisplayName = "Pending Restart")]
            public Boolean? PendingRestart { get; set; }

            [ColumnDisplay(DisplayName = "Install Date")]
            public DateTime? InstallDate { get; set; }

            [ColumnDisplay(DisplayName = "Last Restart")]
            public DateTime? LastRestart { get; set; }

            public uint? ResourceID { get; set; }

            public System.Collections.Generic.IDictionary<String, object> Parameters {get; set; }
        }
    }
}
