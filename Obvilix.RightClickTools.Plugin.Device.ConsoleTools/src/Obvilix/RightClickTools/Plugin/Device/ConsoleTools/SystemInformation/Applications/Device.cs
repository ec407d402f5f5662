/*
 * Holds one computer's identifying data as an expandable row that implements IConfigMgrObject:
 * name, IP, resource ID, domain and a string-keyed parameter dictionary. Only ComputerName has a
 * ColumnDisplay name; the other members have no column heading.
 */
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.Applications
{
    public class Device : ExpandableBase, IConfigMgrObject
    {
        [ColumnDisplay(DisplayName = "Computer Name")]
        public String ComputerName { get; set; }

        public String IP { get; set; }

        public uint? ResourceID { get; set; }

        public String Domain { get; set; }

        public System.Collections.Generic.IDictionary<String, object> Parameters { get; set; }

        public Device(IExpandableView parentView) : base(parentView) { }
    }
}
