/*
 * Represents a local group by name and keeps a Members count up to date from the changes to its
 * Items collection.
 */
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System;
using System.Collections.Specialized;
using System.Collections.ObjectModel;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.LocalGroups
{
    public class LocalGroup : ExpandableBase
    {
        public LocalGroup(IExpandableView parentView)
            : base(parentView)
        {
            // EnableItemNesting is not set here. The handler hides no inherited member; it has a
            // name of its own.
            Items.CollectionChanged += Items_CollectionChanged;
        }

        [ColumnDisplay(DisplayName = "Group Name")]
        public String Name { get; set; }

        private Int32 _members;
        [ColumnDisplay(DisplayName = "Members")]
        public Int32 Members
        {
            get { return _members; }
            set { SetProperty<Int32>(ref _members, value); }
        }

        /// <summary>
        /// Adds the number of items added and subtracts the number removed. A null OldItems or
        /// NewItems counts as zero, so adding 3 members to an empty group gives 0 − 0 + 3 = 3.
        /// </summary>
        private void Items_CollectionChanged(System.Object sender, NotifyCollectionChangedEventArgs e)
        {
            Members -= (e.OldItems?.Count ?? 0);
            Members += (e.NewItems?.Count ?? 0);
        }

        public override String ToString()
        {
            return Name;
        }
    }
}
