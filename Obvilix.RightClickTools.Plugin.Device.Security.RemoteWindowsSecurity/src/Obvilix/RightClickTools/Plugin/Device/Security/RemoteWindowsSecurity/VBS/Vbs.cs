/*
 * Represents one combination of VBS-related settings as an expandable row whose child items are
 * counted in Devices. The constructor subscribes to changes in Items so that each add or remove
 * adjusts the count, and ToString joins the four setting values.
 */
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.RightClickTools.Plugins.WindowsSecurity.Abstractions;
using System.Collections.Specialized;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.VBS
{
    public class Vbs : ExpandableBase
    {
        public Vbs(IExpandableView parentView) : base(parentView)
        {
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }

        private int _devices;

        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Removed items are subtracted before added ones are counted, so replacing one item
            // with another leaves the count unchanged, for example 3 - 1 + 1 = 3.
            Devices -= e.OldItems?.Count ?? 0;
            Devices += e.NewItems?.Count ?? 0;
        }


        [ColumnDisplay(DisplayName = "VBS Enabled")]
        public bool? VbsEnabled { get; set; }

        [ColumnDisplay(DisplayName = "Platform Security Features")]
        public PlatformSecurityFeatures? RequirePlatformSecurityFeatures { get; set; }
        
        [ColumnDisplay(DisplayName = "Credential Guard Enabled")]
        public LsaCfgFlags? CredentialGuardEnabled { get; set; }

        [ColumnDisplay(DisplayName = "System Guard Enabled")]
        public bool? SystemGuardEnabled { get; set; }

        [ColumnDisplay(DisplayName = "Devices")]
        public int Devices
        {
            get => _devices;
            set
            {
                SetProperty(ref _devices, value);
            }

        }

        public override string ToString()
        {
            // A null setting formats as empty text, so a row with all four settings unknown yields
            // three spaces.
            return string.Format("{0} {1} {2} {3}", VbsEnabled, RequirePlatformSecurityFeatures, CredentialGuardEnabled, SystemGuardEnabled);
        }
    }
}
