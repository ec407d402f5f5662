using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.RightClickTools.Plugins.BitLocker.Abstractions;
using System.Collections.Specialized;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker
{
    /// <summary>A row of the BitLocker tab: one volume state, with the devices that report it as its children.</summary>
    public class EncryptableVolume : ExpandableBase
    {
        private int _devices;

        public EncryptableVolume(IExpandableView parentView) : base(parentView)
        {
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }

        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Devices -= e.OldItems?.Count ?? 0;
            Devices += e.NewItems?.Count ?? 0;
        }

        [ColumnDisplay(DisplayName = "Drive Letter")]
        public string DriveLetter { get; set; }
        [ColumnDisplay(DisplayName = "Volume Type")]
        public VolumeTypes VolumeType { get; set; }
        [ColumnDisplay(DisplayName = "Protection Status")]
        public ProtectionStates ProtectionStatus { get; set; }
        [ColumnDisplay(DisplayName = "Conversion Status")]
        public ConversionStates ConversionStatus { get; set; }
        [ColumnDisplay(DisplayName = "Encryption Method")]
        public EncryptionMethods EncryptionMethod { get; set; }
        [ColumnDisplay(DisplayName = "Key Protectors")]
        public string KeyProtectors { get; set; }

        [ColumnDisplay(DisplayName = "Devices")]
        public int Devices
        {
            get => _devices;
            set => SetProperty(ref _devices, value, nameof(Devices));
        }
    }
}
