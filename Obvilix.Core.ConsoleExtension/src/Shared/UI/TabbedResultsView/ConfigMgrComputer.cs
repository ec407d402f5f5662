/*
 * Plain data holder for one computer's resource ID, name, domain and IP address, with display
 * names attached to two of its columns.
 */
namespace Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView
{
    public class ConfigMgrComputer
    {
        public uint? ResourceID { get; set; }
        [ColumnDisplay(DisplayName = "Computer Name")]
        public string? ComputerName { get; set; }
        [ColumnDisplay(DisplayName = "Domain")]
        public string? Domain { get; set; }
        public string? IpAddress { get; set; }
    }
}
