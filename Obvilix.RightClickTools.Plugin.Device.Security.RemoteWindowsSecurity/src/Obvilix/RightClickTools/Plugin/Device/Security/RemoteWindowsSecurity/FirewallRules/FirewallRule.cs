/*
 * A group row for firewall rules. It shows a rule's display name, action, direction, profiles and
 * enabled state, and counts how many child rows sit under it. It works like FirewallProfile: a
 * handler wired in the constructor keeps Devices in step with additions to and removals from
 * Items.
 */
using System;
using System.ComponentModel;
using Obvilix.Core;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.RightClickTools.Plugins.WindowsSecurity.Abstractions;
using System.Collections.Specialized;
using Obvilix.Core.ConsoleExtension.Client;
using Plugin.Device.Security.RemoteWindowsSecurity;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.WPF.Wizard;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.FirewallRules
{
    public class FirewallRule : ExpandableBase
    {
        public FirewallRule(IExpandableView parentView) : base(parentView)
        {
            this.Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }

        private void Children_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Removals are subtracted before additions are added, and a null list counts as zero.
            // A single replace leaves the count unchanged.
            Devices -= e.OldItems?.Count ?? 0;
            Devices += e.NewItems?.Count ?? 0;
        }

        [ColumnDisplay(DisplayName = "Display Name")]
        public string DisplayName { get; set; }

        [ColumnDisplay(DisplayName = "Action")]
        public RuleAction? Action { get; set; }

        [ColumnDisplay(DisplayName = "Direction")]
        public Direction? Direction { get; set; }

        [ColumnDisplay(DisplayName = "Profiles")]
        public Profiles? Profiles { get; set; }

        [ColumnDisplay(DisplayName = "Enabled")]
        public RuleEnabled? Enabled { get; set; }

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
                // The count changes as children arrive after the row exists, so it goes through
                // the base's SetProperty.
                SetProperty(ref _devices, value);
            }
        }

        public override string ToString()
        {
            // Joins the five column values with spaces, and null values become empty text between
            // the separators.
            return $"{DisplayName} {Action} {Direction} {Profiles} {Enabled}";
        }
    }
}
