/*
 * Groups the device rows of one signed-in user under a single expandable parent row. The Devices
 * column follows the child count by adjusting itself on each change of Items, while the view fills
 * Items and sets Key, Username and Domain.
 */
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System.Collections.Specialized;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.UserSessions
{
    public class UserSession : ExpandableBase
    {

        public UserSession(IExpandableView parentView) : base(parentView)
        {
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }
        /// <summary>
        /// Adjusts by the changed counts rather than recounting: adding one device raises Devices
        /// by one, and a one-for-one replace nets zero.
        /// </summary>
        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.Devices -= e.OldItems?.Count ?? 0;
            this.Devices += e.NewItems?.Count ?? 0;
        }

        public string Key { get; set; }
        [ColumnDisplay(DisplayName = "Username")]
        public string Username { get; set; }
        [ColumnDisplay(DisplayName = "Domain")]
        public string Domain { get; set; }
        private int _devices = 0;
        [ColumnDisplay(DisplayName = "Devices")]
        public int Devices
        {
            get
            {
                return _devices;
            }
            set
            {
                SetProperty(ref _devices, value);
            }
        }

        public override string ToString()
        {
            return Username + " " + Domain;
        }
    }
}
