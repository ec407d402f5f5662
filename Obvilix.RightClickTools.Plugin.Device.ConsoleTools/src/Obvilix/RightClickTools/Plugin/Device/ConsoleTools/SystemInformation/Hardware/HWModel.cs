/*
 * Groups rows by hardware manufacturer and model. Devices starts at zero and moves by the items
 * added to and removed from the Items collection. The constructor subscribes to those changes and
 * turns item nesting off.
 */
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.Hardware
{
    public class HWModel : ExpandableBase
    {
        public HWModel(IExpandableView parentView)
            : base(parentView)
        {
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }
        /// <summary>
        /// Hides the inherited handler of the same name with new; the constructor's subscription
        /// refers to this private method. A Remove of 3 items takes Devices from 5 to 2, and the +0
        /// that follows leaves it there.
        /// </summary>
        private new void Children_CollectionChanged(System.Object sender, NotifyCollectionChangedEventArgs e)
        {
            Devices -= (e.OldItems?.Count ?? 0);
            Devices += (e.NewItems?.Count ?? 0);
        }

        [ColumnDisplay(DisplayName = "Manufacturer")]
        public String Manufacturer { get; set; }

        [ColumnDisplay(DisplayName = "Model")]
        public String Model { get; set; }

        private Int32 _devices;
        [ColumnDisplay(DisplayName = "Devices")]
        public Int32 Devices
        {
            get { return _devices; }
            set { SetProperty<Int32>(ref _devices, value); }
        }

        public override String ToString()
        {
            return $"{Manufacturer} {Model}";
        }
    }
}
