using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.Defender
{
    /// <summary>A row of the Defender tab: one Defender state, with the devices that report it as its children.</summary>
    public class DefenderSettings : ExpandableBase
    {
        private int _devices;

        public DefenderSettings(IExpandableView parentView) : base(parentView)
        {
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }

        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Devices -= e.OldItems?.Count ?? 0;
            Devices += e.NewItems?.Count ?? 0;
        }

        [ColumnDisplay(DisplayName = "Protection")]
        public string ProtectionEnabled { get; set; }
        [ColumnDisplay(DisplayName = "Real-Time Protection")]
        public string RealTimeProtectionEnabled { get; set; }
        [ColumnDisplay(DisplayName = "Client Version")]
        public Version DefenderClientVersion { get; set; }
        [ColumnDisplay(DisplayName = "Signature Version")]
        public Version SignatureVersion { get; set; }
        [ColumnDisplay(DisplayName = "Engine Version")]
        public Version EngineVersion { get; set; }

        [ColumnDisplay(DisplayName = "Devices")]
        public int Devices
        {
            get => _devices;
            set => SetProperty(ref _devices, value, nameof(Devices));
        }
    }

    public class Device : ExpandableBase, IConfigMgrObject
    {
        [ColumnDisplay(DisplayName = "Computer Name")]
        public string ComputerName { get; set; }
        [ColumnDisplay(DisplayName = "Last Full Scan")]
        public DateTime? LastFullScan { get; set; }
        [ColumnDisplay(DisplayName = "Last Quick Scan")]
        public DateTime? LastQuickScan { get; set; }
        [ColumnDisplay(DisplayName = "Last Signature Update")]
        public DateTime? LastSignatureUpdate { get; set; }
        public string IP { get; set; }
        public uint? ResourceID { get; set; }
        public IDictionary<string, object> Parameters { get; set; }
        public string Domain { get; set; }

        public Device(IExpandableView parentView) : base(parentView) { }
    }
}
