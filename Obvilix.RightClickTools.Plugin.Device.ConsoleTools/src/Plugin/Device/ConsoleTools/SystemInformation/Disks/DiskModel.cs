/*
 * Holds disk results as one row per computer with nested rows per drive. The computer row keeps
 * its Drives count in step with its Items collection. Each drive row derives free space and the
 * percentage from used and total bytes. Only properties marked ColumnDisplay become columns when
 * CsvExporter writes these rows.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.RightClickTools.Common.Extensions;

namespace Plugin.Device.ConsoleTools.SystemInformation.Disks;

public class DiskModel : ExpandableBase
{
    public DiskModel(IExpandableView parentView) : base(parentView)
    {
        Items.CollectionChanged += Children_CollectionChanged;
        EnableItemNesting = false;
    }

    [ColumnDisplay(DisplayName = "Computer Name")]
    public string? ComputerName { get; set; }

    public string? IP { get; set; }
    public uint? ResourceID { get; set; }

    private int _drives;

    /// <summary>
    /// Subtracts removed items and adds added ones for each change, so a replace leaves the count
    /// the same and each Add raises it by one.
    /// </summary>
    private void Children_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        Drives -= e.OldItems?.Count ?? 0;
        Drives += e.NewItems?.Count ?? 0;
    }

    [ColumnDisplay(DisplayName = "Drives")]
    public int Drives
    {
        get => _drives;
        set => SetProperty(ref _drives, value);
    }

    public IDictionary<string, object>? Parameters { get; set; }

    public class DiskDriveInfo : ExpandableBase, IConfigMgrObject
    {
        public DiskDriveInfo(IExpandableView? parentView) : base(parentView)
        {
        }

        public string? ComputerName { get; set; }
        public string? IP { get; set; }
        public uint? ResourceID { get; set; }

        public IDictionary<string, object>? Parameters { get; set; }

        [ColumnDisplay(DisplayName = "Drive Letter")]
        public string DriveLetter { get; set; }

        /// <summary>
        /// Free space is derived, so only UsedBytes and TotalBytes need setting.
        /// </summary>
        public double FreeBytes => TotalBytes - UsedBytes;

        public double UsedBytes { get; set; }
        public double TotalBytes { get; set; }

        [ColumnDisplay(DisplayName = "Free Space")]
        public string FormattedFreeBytes => FreeBytes.ToHumanReadableSize();

        [ColumnDisplay(DisplayName = "Used Space")]
        public string FormattedUsedBytes => UsedBytes.ToHumanReadableSize();

        [ColumnDisplay(DisplayName = "Total Space")]
        public string FormattedTotalBytes => TotalBytes.ToHumanReadableSize();

        [ColumnDisplay(DisplayName = "Percent Free")]
        public string PercentFree
        {
            get
            {
                // The negated test also covers zero and NaN totals. For example, 500 total and 125
                // used gives 375 free and "75%", and a third free gives "33.33%".
                return !(TotalBytes > 0) ? "N/A" : $"{FreeBytes / TotalBytes * 100:0.##}%";
            }
        }
    }
}
