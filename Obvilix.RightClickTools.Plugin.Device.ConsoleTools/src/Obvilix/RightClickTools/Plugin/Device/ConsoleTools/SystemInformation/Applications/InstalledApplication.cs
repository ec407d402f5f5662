/*
 * Describes one installed application as an expandable row and keeps its Devices count in step
 * with its Items collection. The constructor subscribes to Items.CollectionChanged and turns item
 * nesting off. After that, each change event moves Devices by the number of items removed and
 * added. The six ColumnDisplay properties also make up ToString. RootKey and Key have no column.
 */
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.Applications
{
    public class InstalledApplication : ExpandableBase
    {
        public InstalledApplication(IExpandableView parentView)
            : base(parentView)
        {
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }

        [ColumnDisplay(DisplayName = "Name")]
        public String Name { get; set; }

        [ColumnDisplay(DisplayName = "Architecture")]
        public String Architecture { get; set; }

        [ColumnDisplay(DisplayName = "Publisher")]
        public String Publisher { get; set; }

        [ColumnDisplay(DisplayName = "Installed On")]
        public String InstalledOn { get; set; }

        [ColumnDisplay(DisplayName = "Version")]
        public String Version { get; set; }

        [ColumnDisplay(DisplayName = "Uninstall String")]
        public String UninstallString { get; set; }

        public String RootKey { get; set; }

        public String Key { get; set; }

        private Int32 _devices;
        [ColumnDisplay(DisplayName = "Devices")]
        public Int32 Devices
        {
            get { return _devices; }
            set { SetProperty<Int32>(ref _devices, value); }
        }

        /// <summary>
        /// The new modifier hides an inherited member of the same name, and the constructor's
        /// subscription binds to this private version. Adding two items gives −0 then +2, so
        /// Devices rises by 2. A Replace of one item nets zero. An event with both lists null, as a
        /// Reset carries, leaves Devices unchanged.
        /// </summary>
        private new void Children_CollectionChanged(System.Object sender, NotifyCollectionChangedEventArgs e)
        {
            Devices -= (e.OldItems?.Count ?? 0);
            Devices += (e.NewItems?.Count ?? 0);
        }

        public override String ToString()
        {
            return $"{Name} {Architecture} {Publisher} {InstalledOn} {Version} {UninstallString}";
        }
    }
}
