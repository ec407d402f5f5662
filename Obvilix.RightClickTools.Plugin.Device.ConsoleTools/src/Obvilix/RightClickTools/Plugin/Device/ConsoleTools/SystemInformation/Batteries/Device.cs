/*
 * Holds one computer's identity fields plus four battery readings as display columns:
 * Availability, Status, Estimated Charge Remaining and Condition. IP, ResourceID, Parameters and
 * Domain have no ColumnDisplay attribute. All four readings are plain strings, so no unit or range
 * is enforced here.
 */
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.Batteries
{
    public class Device : ExpandableBase, IConfigMgrObject
    {
        [ColumnDisplay(DisplayName = "Computer Name")]
        public String ComputerName { get; set; }

        public String IP { get; set; }

        public uint? ResourceID { get; set; }

        public System.Collections.Generic.IDictionary<String, object> Parameters { get; set; }

        public String Domain { get; set; }

        [ColumnDisplay(DisplayName = "Availability")]
        public String Availability { get; set; }

        [ColumnDisplay(DisplayName = "Status")]
        public String Status { get; set; }

        [ColumnDisplay(DisplayName = "Estimated Charge Remaining")]
        public String EstimatedChargeRemaining { get; set; }

        [ColumnDisplay(DisplayName = "Condition")]
        public String Condition { get; set; }

        public Device(IExpandableView parentView) : base(parentView) { }
    }
}
