/*
 * Holds one computer's identity plus the state of a service on it, on an expandable row that
 * implements IConfigMgrObject. The start mode is a ServiceStartMode value and the status is text.
 * Computer name, domain, start mode and status have ColumnDisplay names; IP, ResourceID and
 * Parameters do not.
 */
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.RightClickTools.Plugins.Services.Abstractions;
using System;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.Services
{
    public class Device : ExpandableBase, IConfigMgrObject
    {
        [ColumnDisplay(DisplayName = "Computer Name")]
        public String ComputerName { get; set; }

        public String IP { get; set; }

        [ColumnDisplay(DisplayName = "Domain")]
        public String Domain { get; set; }

        [ColumnDisplay(DisplayName = "Start Mode")]
        public ServiceStartMode StartMode { get; set; }

        [ColumnDisplay(DisplayName = "Status")]
        public String Status { get; set; }

        public uint? ResourceID { get; set; }

        public System.Collections.Generic.IDictionary<String, object> Parameters { get; set; }

        public Device(IExpandableView parentView) : base(parentView) { }
    }
}
