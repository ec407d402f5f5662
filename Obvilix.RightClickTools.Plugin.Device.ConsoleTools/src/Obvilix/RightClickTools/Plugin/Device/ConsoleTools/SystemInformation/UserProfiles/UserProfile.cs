/*
 * Represents one user profile by user name and SID, with a Key that has no column. Devices is
 * counted from the Items changes once the constructor has subscribed and turned item nesting off.
 */
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System;
using System.Collections.Specialized;
using System.Collections.ObjectModel;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.UserProfiles
{
    public class UserProfile : ExpandableBase
    {
        public UserProfile(IExpandableView parentView)
            : base(parentView)
        {
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }

        public String Key { get; set; }

        [ColumnDisplay(DisplayName = "User Name")]
        public String Username { get; set; }

        [ColumnDisplay(DisplayName = "SID")]
        public String SID { get; set; }

        private Int32 _devices;
        [ColumnDisplay(DisplayName = "Devices")]
        public Int32 Devices
        {
            get { return _devices; }
            set { SetProperty<Int32>(ref _devices, value); }
        }

        /// <summary>
        /// Hides the inherited handler of the same name. A Reset event carries null lists, so both
        /// counts fall back to 0 and Devices stays as it was.
        /// </summary>
        private new void Children_CollectionChanged(System.Object sender, NotifyCollectionChangedEventArgs e)
        {
            Devices -= (e.OldItems?.Count ?? 0);
            Devices += (e.NewItems?.Count ?? 0);
        }

        public override String ToString()
        {
            return $"{Username} {SID}";
        }
    }
}
