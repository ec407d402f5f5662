/*
 * Holds the rows of a two-level firewall grid. A FirewallProfile row groups computers that
 * reported the same profile. Its Device children each carry one computer's settings for that
 * profile. The view that fills the grid creates one FirewallProfile per distinct profile key and
 * copies every setting from a result into a new Device under it. Adding or removing children
 * updates the parent's Devices column through the collection-changed handler wired in the
 * constructor.
 */
using Obvilix.Core;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugins.BitLocker.Abstractions;
using Obvilix.RightClickTools.Plugins.WindowsSecurity.Abstractions;
using Obvilix.WPF.Wizard;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.Firewall
{
    /// <summary>
    /// Group row: ProfileName and Enabled are the grouping values, and Devices counts the child
    /// rows.
    /// </summary>
    public class FirewallProfile : ExpandableBase
    {
        public FirewallProfile(IExpandableView parentView) : base(parentView)
        {
            // Without this subscription the Devices column would stay at its initial 0, because
            // nothing else in this class writes to it.
            this.Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }

        private void Children_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Removals are subtracted before additions are added, and a missing list counts as
            // zero. Adding one item gives OldItems null and NewItems 1, so the net is +1.
            // Replacing one item gives 1 and 1, so the net is 0.
            Devices -= e.OldItems?.Count ?? 0;
            Devices += e.NewItems?.Count ?? 0;
        }

        [ColumnDisplay(DisplayName = "Profile Name")]
        public string ProfileName { get; set; }

        [ColumnDisplay(DisplayName = "Enabled")]
        public GpoBoolean? Enabled { get; set; }

        /// <summary>
        /// Backing field for Devices; it is kept explicit so that the setter can pass it by ref to
        /// SetProperty.
        /// </summary>
        private int _devices = 0;

        [ColumnDisplay(DisplayName = "Devices")]
        public int Devices 
        { 
            get
            {
                return _devices;
            }
            set
            {
                // Unlike the auto-properties, this value changes after the row already exists, as
                // children are added, so it goes through the base's SetProperty.
                SetProperty(ref _devices, value);
            }
        }

        public override string ToString()
        {
            // A profile named "Domain" with Enabled set to True gives "Domain True". A null
            // Enabled leaves a trailing space.
            return $"{ProfileName} {Enabled}";
        }
    }

    /// <summary>
    /// Child row for one computer under a FirewallProfile. The properties with a ColumnDisplay
    /// attribute are grid columns. The properties without one carry the computer's identity and the
    /// extra profile fields.
    /// </summary>
    public class Device : ExpandableBase, IConfigMgrObject
    {
        // Default Row
        [ColumnDisplay(DisplayName = "Computer Name")]
        public string ComputerName { get; set; }

        [ColumnDisplay(DisplayName = "Allow Inbound Rules")]
        public GpoBoolean? AllowInboundRules { get; set; }
        [ColumnDisplay(DisplayName = "Allow Local Rules")]
        public GpoBoolean? AllowLocalFirewallRules { get; set; }
        [ColumnDisplay(DisplayName = "Allow Local IPSec Rules")]
        public GpoBoolean? AllowLocalIPSecRules { get; set; }
        [ColumnDisplay(DisplayName = "Allow Unicast Response To Multicast")]
        public GpoBoolean? AllowUnicastResponseToMulticast { get; set; }
        [ColumnDisplay(DisplayName = "Allow User Apps")]
        public GpoBoolean? AllowUserApps { get; set; }
        [ColumnDisplay(DisplayName = "Allow User Ports")]
        public GpoBoolean? AllowUserPorts { get; set; }
        [ColumnDisplay(DisplayName = "Default Inbound Action")]
        public GpoBoolean? DefaultInboundAction { get; set; }
        [ColumnDisplay(DisplayName = "Default Outbound Action")]
        public GpoBoolean? DefaultOutboundAction { get; set; }
        [ColumnDisplay(DisplayName = "Enable Stealth Mode For IPSec")]
        public GpoBoolean? EnableStealthModeForIPSec { get; set; }

        // Logging Tab
        [ColumnDisplay(DisplayName = "Log Allowed")]
        public GpoBoolean? LogAllowed { get; set; }
        [ColumnDisplay(DisplayName = "Log Blocked")]
        public GpoBoolean? LogBlocked { get; set; }
        [ColumnDisplay(DisplayName = "Log Ignored")]
        public GpoBoolean? LogIgnored { get; set; }
        [ColumnDisplay(DisplayName = "Log File Name")]
        public string LogFileName { get; set; }
        [ColumnDisplay(DisplayName = "Log Max Size (KB)")]
        public uint? LogMaxSizeKB { get; set; }
        [ColumnDisplay(DisplayName = "Notify On Listen")]
        public GpoBoolean? NotifyOnListen { get; set; }

        /// <summary>
        /// IP and ResourceID come from the input entry for the computer, not from the returned
        /// profile.
        /// </summary>
        public string IP { get; set; }

        public uint? ResourceID { get; set; }

        /// <summary>
        /// Set to the input dictionary that came back with the result, which holds the ResourceID,
        /// ComputerName and IPAddress entries.
        /// </summary>
        public IDictionary<string, object> Parameters { get; set; }

        public string Domain { get; set; }

        public string Caption { get; set; }

        public string Description { get; set; }

        public string[] DisabledInterfaceAliases { get; set; }

        public string ElementName { get; set; }

        public string InstanceId { get; set; }

        public Device(IExpandableView parentView) : base(parentView)
        {
        }
    }
}
