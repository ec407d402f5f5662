/*
 * Holds one row of a component summary grid: a component name and version, with one child row for
 * each device that reports it. The constructor subscribes to the child collection so the Devices
 * column follows additions and removals. It also turns item nesting off, so children stay one
 * level deep. ComponentDevice is the child row type and carries the identifiers and input
 * parameters of its device.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.Components
{
    public class Component : ExpandableBase
    {
        public Component(IExpandableView parentView) : base(parentView)
        {
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }
        /// <summary>
        /// Keeps Devices in step with the net change in child rows. Adding two children raises it
        /// by 2, and replacing one child removes 1 and adds 1, leaving it unchanged. A null
        /// OldItems or NewItems counts as zero.
        /// </summary>
        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Devices -= e.OldItems?.Count ?? 0;
            Devices += e.NewItems?.Count ?? 0;
        }

        [ColumnDisplay(DisplayName = "Component Name")]
        public string Name { get; set; }
        [ColumnDisplay(DisplayName = "Component Version")]
        public string Version { get; set; }
        private int _devices;

        [ColumnDisplay(DisplayName = "Devices")]
        public int Devices
        {
            get => _devices;
            set => SetProperty(ref _devices, value);
        }

        public override string ToString()
        {
            return $"{Name} {Version}";
        }

        public class ComponentDevice : ExpandableBase, IConfigMgrObject
        {
            [ColumnDisplay(DisplayName = "Name")]

            public string ComputerName { get; set; }
            public string IP { get; set; }
            public uint? ResourceID { get; set; }
            public IDictionary<string, object> Parameters { get; set; }
            public string Domain { get; set; }
            [ColumnDisplay(DisplayName = "Enabled")]
            public string Enabled { get; set; }

            public ComponentDevice(IExpandableView parentView) : base(parentView)
            {
            }
        }
    }
}
