/*
 * Child row for one computer under an installed update, holding how the computer is reached and
 * when and by whom the update was installed. Only the name and the two install fields are shown as
 * columns.
 */
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System;
using System.Collections.Generic;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.WindowsUpdates
{
    public class Device : ExpandableBase, IConfigMgrObject
    {
        [ColumnDisplay(DisplayName = "Name")]
        public string ComputerName { get; set; }
        public string IP { get; set; }
        public uint? ResourceID { get; set; }
        public IDictionary<string, object> Parameters { get; set; }
        public string Domain { get; set; }
        [ColumnDisplay(DisplayName = "Installed On")]
        public DateTime? InstalledOn { get; set; }
        [ColumnDisplay(DisplayName = "Installed By")]
        public string InstalledBy { get; set; }
        public Device(IExpandableView parentView) : base(parentView) { }
    }
}
