/*
 * Holds one computer's identity plus its hardware details as display columns on an expandable row
 * that implements IConfigMgrObject: MAC address, serial number, BIOS version and BIOS release
 * date. IP, ResourceID, Parameters and Domain have no ColumnDisplay attribute. BiosReleaseDate is
 * nullable, so an unknown date can be stored as null.
 */
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.Hardware
{
    public class HWDevice : ExpandableBase, IConfigMgrObject
    {
        [ColumnDisplay(DisplayName = "Computer Name")]
        public String ComputerName { get; set; }

        public String IP { get; set; }

        public uint? ResourceID { get; set; }

        public System.Collections.Generic.IDictionary<String, object> Parameters { get; set; }

        public String Domain { get; set; }

        [ColumnDisplay(DisplayName = "MAC Address")]
        public String MacAddress { get; set; }

        [ColumnDisplay(DisplayName = "Serial Number")]
        public String SerialNumber { get; set; }

        [ColumnDisplay(DisplayName = "BIOS Version")]
        public String BiosVersion { get; set; }

        [ColumnDisplay(DisplayName = "BIOS Release Date")]
        public DateTime? BiosReleaseDate { get; set; }

        public HWDevice(IExpandableView parentView) : base(parentView) { }
    }
}
