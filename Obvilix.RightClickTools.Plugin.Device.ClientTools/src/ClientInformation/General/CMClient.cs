using System.Collections.Generic;
using System.Collections.Specialized;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.General
{
    /// <summary>
    /// A row of the General tab: one client version at one site, with the devices that run it.
    /// </summary>
    public class CMClient : ExpandableBase
    {
        public CMClient(IExpandableView parentView) : base(parentView)
        {
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }

        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Devices -= e.OldItems?.Count ?? 0;
            Devices += e.NewItems?.Count ?? 0;
        }

        [ColumnDisplay(DisplayName = "Client Version")]
        public string ClientVersion { get; set; }

        [ColumnDisplay(DisplayName = "Site Code")]
        public string SiteCode { get; set; }

        private int _devices;

        [ColumnDisplay(DisplayName = "Devices")]
        public int Devices
        {
            get => _devices;
            set => SetProperty(ref _devices, value);
        }

        public override string ToString()
        {
            return $"{ClientVersion} {SiteCode}";
        }

        public class ClientDevice : ExpandableBase, IConfigMgrObject
        {
            private string _httpPort;
            private string _httpsPort;
            private string _dnsSuffix;
            private string _internetManagementPoint;
            private string _serverLocatorPort;

            public ClientDevice(IExpandableView parentView) : base(parentView)
            {
            }

            [ColumnDisplay(DisplayName = "Name")]
            public string ComputerName { get; set; }
            public string IP { get; set; }
            public uint? ResourceID { get; set; }
            public IDictionary<string, object> Parameters { get; set; }
            public string Domain { get; set; }

            [ColumnDisplay(DisplayName = "GUID")]
            public string Guid { get; set; }

            [ColumnDisplay(DisplayName = "Management Point")]
            public string ManagementPoint { get; set; }

            public IEnumerable<string> ManagementPoints { get; set; }

            [ColumnDisplay(DisplayName = "Proxy Management Point")]
            public string ProxyManagementPoint { get; set; }

            [ColumnDisplay(DisplayName = "Internet Management Point")]
            public string InternetManagementPoint { get => _internetManagementPoint; set => SetProperty(ref _internetManagementPoint, value); }

            [ColumnDisplay(DisplayName = "Server Locator Port")]
            public string ServerLocatorPort { get => _serverLocatorPort; set => SetProperty(ref _serverLocatorPort, value); }

            [ColumnDisplay(DisplayName = "HTTP Port")]
            public string HttpPort { get => _httpPort; set => SetProperty(ref _httpPort, value); }

            [ColumnDisplay(DisplayName = "HTTPS Port")]
            public string HttpsPort { get => _httpsPort; set => SetProperty(ref _httpsPort, value); }

            [ColumnDisplay(DisplayName = "DNS Suffix")]
            public string DnsSuffix { get => _dnsSuffix; set => SetProperty(ref _dnsSuffix, value); }
        }
    }
}
