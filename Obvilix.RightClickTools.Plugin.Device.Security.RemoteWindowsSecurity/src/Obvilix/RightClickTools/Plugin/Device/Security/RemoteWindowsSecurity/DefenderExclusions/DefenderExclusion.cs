/*
 * An exclusion row in the results grid that shows a path and an exclusion type and holds its
 * devices as child items. A collection-change handler keeps the Devices column in line with the
 * number of children.
 */
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.RightClickTools.Plugins.SCEP.Abstractions;
using System;
using System.Collections.Specialized;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.DefenderExclusions
{
    public class DefenderExclusion : ExpandableBase
    {
        /// <inheritdoc />
        public DefenderExclusion(IExpandableView parentView) : base(parentView)
        {
            this.Items.CollectionChanged += this.Children_CollectionChanged;
            this.EnableItemNesting = false;
        }

        /// <summary>
        /// Handles the CollectionChanged event of the Children control.
        /// </summary>
        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Subtracts removed items and adds new ones. Either list is null when the change has
            // none of that kind, and the null check counts it as zero.
            this.Devices -= e.OldItems?.Count ?? 0;
            this.Devices += e.NewItems?.Count ?? 0;
        }

        [ColumnDisplay(DisplayName = "Path")]
        public string Path { get; set; }

        [ColumnDisplay(DisplayName = "Type")]
        public ExclusionType? Type { get; set; }

        private int _devices;
        [ColumnDisplay(DisplayName = "Devices")]
        public int Devices
        {
            get => _devices;
            set => SetProperty(ref _devices, value);
        }

        public override string ToString()
        {
            return $"{Path} {Type}";
        }
    }
}
