/*
 * Holds one computer's view of a user profile. It records identity fields, whether the profile is
 * loaded, when it was last used, and whether it is found in WMI and in the registry. It also
 * records whether its path exists, the path itself and the profile size. Every property except IP,
 * ResourceID, Parameters and Domain has a ColumnDisplay name.
 */
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.UserProfiles
{
    public class Device : ExpandableBase, IConfigMgrObject
    {
        [ColumnDisplay(DisplayName = "Computer Name")]
        public String ComputerName { get; set; }

        public String IP { get; set; }

        public uint? ResourceID { get; set; }

        public System.Collections.Generic.IDictionary<String, object> Parameters { get; set; }

        public String Domain { get; set; }

        [ColumnDisplay(DisplayName = "Loaded")]
        public Boolean? Loaded { get; set; }

        [ColumnDisplay(DisplayName = "Last Used")]
        public DateTime? LastUsed { get; set; }

        [ColumnDisplay(DisplayName = "In WMI")]
        public Boolean InWMI { get; set; }

        [ColumnDisplay(DisplayName = "In Registry")]
        public Boolean InRegistry { get; set; }

        [ColumnDisplay(DisplayName = "Profile Path Exists")]
        public Boolean ProfilePathExists { get; set; }

        [ColumnDisplay(DisplayName = "Profile Path")]
        public String ProfilePath { get; set; }

        /// <summary>
        /// ProfileSize is the only property of this class that has a backing field and is set
        /// through SetProperty. The size is kept as a string, so no numeric unit is enforced here.
        /// </summary>
        private String _profileSize;
        [ColumnDisplay(DisplayName = "Profile Size")]
        public String ProfileSize
        {
            get { return _profileSize; }
            set { SetProperty<String>(ref _profileSize, value); }
        }

        public Device(IExpandableView parentView) : base(parentView){}
    }
}
