/*
 * Groups execution history rows that share a name and package ID, with one child Device for each
 * computer that reported it. The collection handler keeps the Devices column equal to the number
 * of children as rows are added. ToString joins the name and package ID with a space.
 */
using System.Collections.Specialized;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.ExecutionHistory
{
    public class Execution : ExpandableBase
    {
        public Execution(IExpandableView parentView) : base(parentView)
        {
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }
        /// <summary>
        /// Adding one Device raises Devices by 1, and replacing one item leaves it unchanged.
        /// </summary>
        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Devices -= e.OldItems?.Count ?? 0;
            Devices += e.NewItems?.Count ?? 0;
        }

        [ColumnDisplay(DisplayName = "Name")]
        public string Name { get; set; }
        [ColumnDisplay(DisplayName = "Package ID")]
        public string PackageID { get; set; }
        private int _devices;

        [ColumnDisplay(DisplayName = "Devices")]
        public int Devices
        {
            get => _devices;
            set => SetProperty(ref _devices, value);
        }
        public override string ToString()
        {
            return $"{Name} {PackageID}";
        }
    }
}
