/*
 * Models TPM results for an expandable results view: a TPM row sums up one combination of TPM
 * state, and the Device rows under it describe single computers. A TPM keeps its Devices column in
 * step with its Items collection by adjusting the count on each collection change. Devices is set
 * through SetProperty, so a change to the count raises a property change for that column. Device
 * implements IConfigMgrObject and carries computer identity alongside its TPM attributes.
 */
using System.ComponentModel;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Common.Collections;
using System;
using System.Collections.Generic;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.TPM
{
    public class TPM : ExpandableBase
    {
        private int _devices;

        public TPM(IExpandableView parentView) : base(parentView)
        {
            // Subscribing in the constructor means each later add, remove or replace in Items
            // adjusts Devices.
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }

        private void Children_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Old items are subtracted before new ones are added, so replacing one device gives -1
            // then +1, net 0, while adding three gives +3; an event with no old or new list counts
            // as 0.
            Devices -= e.OldItems?.Count ?? 0;
            Devices += e.NewItems?.Count ?? 0;
        }

        [ColumnDisplay(DisplayName = "TCG Version")]
        public string TcgSpecVersion { get; set; }
        [ColumnDisplay(DisplayName = "Activated")]
        public bool? Activated { get; set; }
        [ColumnDisplay(DisplayName = "Enabled")]
        public bool? Enabled { get; set; }
        [ColumnDisplay(DisplayName = "Owned")]
        public bool? Owned { get; set; }
        [ColumnDisplay(DisplayName = "Ready")]
        public bool? Ready { get; set; }

        [ColumnDisplay(DisplayName = "Devices")]
        public int Devices
        {
            get => _devices;
            set => SetProperty(ref _devices, value, nameof(Devices));
        }

        public string PhysicalPresenceVersion { get; set; }

        public override string ToString()
        {
            // Nullable flags with no value format as empty text, so a TPM whose Owned is unknown
            // renders as, for example, "2.0 True True  True" with a double space.
            return string.Format("{0} {1} {2} {3} {4}", TcgSpecVersion, Activated, Enabled, Owned, Ready);
        }
    }

    /// <summary>
    /// One computer under a group; IP, ResourceID, Parameters, Domain and IsPhysicalClearDisabled
    /// have no ColumnDisplay attribute.
    /// </summary>
    public class Device : ExpandableBase, IConfigMgrObject
    {
        [ColumnDisplay(DisplayName = "Computer Name")]
        public string ComputerName { get; set; }
        public string IP { get; set; }
        public uint? ResourceID { get; set; }
        public IDictionary<string, object> Parameters { get; set; }
        public string Domain { get; set; }
        [ColumnDisplay(DisplayName = "Manufacturer")]
        public string Manufacturer { get; set; }
        [ColumnDisplay(DisplayName = "Manufacturer Version")]
        public string ManufacturerVersion { get; set; }
        [ColumnDisplay(DisplayName = "FIPS Ready")]
        public bool? IsFips { get; set; }
        [ColumnDisplay(DisplayName = "Locked Out")]
        public bool? IsLockedOut { get; set; }
        public bool? IsPhysicalClearDisabled { get; set; }

        public Device(IExpandableView parentView) : base(parentView) { }
    }
}
