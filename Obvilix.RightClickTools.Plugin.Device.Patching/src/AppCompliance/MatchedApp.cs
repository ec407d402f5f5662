using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;

namespace Plugin.Device.Patching.AppCompliance
{
    /// <summary>
    /// A row of the App Compliance tab: an inventoried program and whether Right Click Tools Patching supports it.
    /// </summary>
    public class MatchedApp : ExpandableBase
    {
        public MatchedApp(IExpandableView parentView) : base(parentView)
        {
            EnableItemNesting = false;
        }

        [ColumnDisplay(DisplayName = "Name")]
        public string Name { get; set; }

        [ColumnDisplay(DisplayName = "Publisher")]
        public string Publisher { get; set; }

        [ColumnDisplay(DisplayName = "RCT Patching Supported")]
        public string RCTPatchingSupported { get; set; }

        /// <summary>
        /// Devices with the program installed; -1 when the count was not gathered.
        /// </summary>
        [ColumnDisplay(DisplayName = "Device Count")]
        public int DeviceCount { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
