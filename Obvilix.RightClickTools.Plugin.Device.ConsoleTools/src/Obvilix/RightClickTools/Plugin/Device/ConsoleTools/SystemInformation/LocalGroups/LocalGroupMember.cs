/*
 * Represents one member of a local group as an expandable row with item nesting turned off.
 * Devices counts the items added to and removed from its Items collection after construction.
 * ToString returns only Name, so a null Name yields null.
 */
using System;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System.Collections.Specialized;
using System.Collections.ObjectModel;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.LocalGroups
{
    public class LocalGroupMember : ExpandableBase
    {
        public LocalGroupMember(IExpandableView parentView)
            : base(parentView)
        {
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }

        [ColumnDisplay(DisplayName = "Member Name")]
        public String Name { get; set; }

        private Int32 _devices;
        [ColumnDisplay(DisplayName = "Devices")]
        public Int32 Devices
        {
            get { return _devices; }
            set { SetProperty<Int32>(ref _devices, value); }
        }

        /// <summary>
        /// A Remove event with two items lowers Devices by 2. A Move event lists the same item as
        /// both old and new, so the count stays the same.
        /// </summary>
        private new void Children_CollectionChanged(System.Object sender, NotifyCollectionChangedEventArgs e)
        {
            Devices -= (e.OldItems?.Count ?? 0);
            Devices += (e.NewItems?.Count ?? 0);
        }

        public override String ToString()
        {
            return Name;
        }
    }
}
