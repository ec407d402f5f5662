/*
 * Holds one computer's identity (name, IP, resource ID, domain and a parameter map) as a row that
 * can sit under an expandable parent view; only the computer name carries a display column
 * attribute.
 */
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System.Collections.Generic;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.VBS
{
    public class Device : ExpandableBase, IConfigMgrObject
    {
        public Device(IExpandableView parentView) : base(parentView)
        {
        }

        [ColumnDisplay(DisplayName = "Computer Name")]
        public string ComputerName { get; set; }

        public string IP { get; set; }

        public uint? ResourceID { get; set; }
        
        public IDictionary<string, object> Parameters { get; set; }

        public string Domain { get; set; }
    }
}
