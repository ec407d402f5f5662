using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.HardwareScan
{
    /// <summary>
    /// Hardware and Firmware Audit: every device of the site (ConfigMgrServer.GetAllDevices) with its chassis
    /// (GetChassisInformation), manufacturer and model (GetComputerSystemInformation) and operating system
    /// (GetSystemOperatingSystemInformation). The pie charts filter <see cref="Devices"/> into FilteredDevices..5.
    /// </summary>
    public class HardwareScanViewModel : INotifyPropertyChanged
    {
        private readonly string _siteCode;
        private readonly string _smsProvider;
        private readonly IObvilixClientFactory _clientFactory;
        private readonly ILogger<HardwareScanViewModel> _logger;
        private bool _executing;

        public HardwareScanViewModel(string siteCode, string smsProvider, IObvilixClientFactory clientFactory,
            ILogger<HardwareScanViewModel> logger, IDeviceContextMenuViewModel contextMenuViewModel)
        {
            _siteCode = siteCode;
            _smsProvider = smsProvider;
            _clientFactory = clientFactory;
            _logger = logger;
            ContextMenuViewModel = contextMenuViewModel;

            if (!string.IsNullOrEmpty(smsProvider))
                _ = Load();
        }

        public IDeviceContextMenuViewModel ContextMenuViewModel { get; }

        public string HelpUrl => "https://docs.vendor.example/features/Security_And_Compliance/Hardware_and_Firmware_Audit/index.html";

        public ObservableCollection<Device> Devices { get; } = new ObservableCollection<Device>();

        public ObservableCollection<Device> FilteredDevices { get; } = new ObservableCollection<Device>();

        public ObservableCollection<Device> FilteredDevices1 { get; } = new ObservableCollection<Device>();

        public ObservableCollection<Device> FilteredDevices2 { get; } = new ObservableCollection<Device>();

        public ObservableCollection<Device> FilteredDevices3 { get; } = new ObservableCollection<Device>();

        public ObservableCollection<Device> FilteredDevices4 { get; } = new ObservableCollection<Device>();

        public ObservableCollection<Device> FilteredDevices5 { get; } = new ObservableCollection<Device>();

        public ObservableCollection<Error> Errors { get; } = new ObservableCollection<Error>();

        public bool Executing
        {
            get => _executing;
            set { _executing = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Executing))); }
        }

        public async Task Load()
        {
            Executing = true;
            try
            {
                var client = _clientFactory.CreateClient();
                var site = new List<Dictionary<string, object>>
                {
                    new Dictionary<string, object> { ["SmsProvider"] = _smsProvider, ["SiteCode"] = _siteCode }
                };

                var systems = await client.RunActionWithMultipleResults<SMS_R_System>("ConfigMgrServer", "GetAllDevices", site, errorAction: AddError);
                var chassis = await client.RunActionWithMultipleResults<SMS_G_SYSTEM_SYSTEM_ENCLOSURE>("ConfigMgrServer", "GetChassisInformation", site, errorAction: AddError);
                var computerSystems = await client.RunActionWithMultipleResults<SMS_G_SYSTEM_COMPUTER_SYSTEM>("ConfigMgrServer", "GetComputerSystemInformation", site, errorAction: AddError);
                var operatingSystems = await client.RunActionWithMultipleResults<SMS_G_System_OPERATING_SYSTEM>("ConfigMgrServer", "GetSystemOperatingSystemInformation", site, errorAction: AddError);

                var devices = Combine(systems, chassis, computerSystems, operatingSystems);
                Dispatch(() =>
                {
                    Devices.Clear();
                    FilteredDevices.Clear();
                    foreach (var device in devices)
                    {
                        Devices.Add(device);
                        FilteredDevices.Add(device);
                    }
                });
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Loading the hardware audit");
                Dispatch(() => Errors.Add(new Error { ErrorMessage = ex.Message }));
            }
            finally
            {
                Executing = false;
            }
        }

        internal static List<Device> Combine(IEnumerable<SMS_R_System> systems, IEnumerable<SMS_G_SYSTEM_SYSTEM_ENCLOSURE> chassis,
            IEnumerable<SMS_G_SYSTEM_COMPUTER_SYSTEM> computerSystems, IEnumerable<SMS_G_System_OPERATING_SYSTEM> operatingSystems)
        {
            var chassisById = chassis.Where(c => c.ResourceID.HasValue).GroupBy(c => c.ResourceID.Value).ToDictionary(g => g.Key, g => g.First());
            var systemById = computerSystems.Where(c => c.ResourceID.HasValue).GroupBy(c => c.ResourceID.Value).ToDictionary(g => g.Key, g => g.First());
            var osById = operatingSystems.Where(c => c.ResourceID.HasValue).GroupBy(c => c.ResourceID.Value).ToDictionary(g => g.Key, g => g.First());

            var devices = new List<Device>();
            foreach (var system in systems.Where(s => s.ResourceID.HasValue))
            {
                var id = system.ResourceID.Value;
                var device = new Device
                {
                    ComputerName = system.ComputerName ?? system.Name,
                    Domain = system.FullDomainName,
                    DistinguishedName = system.DistinguishedName,
                    IpAddress = system.IpAddress,
                    ResourceID = id,
                    ChassisType = chassisById.TryGetValue(id, out var enclosure) ? enclosure.ChassisTypes : ChassisTypes.Unknown,
                    Manufacturer = systemById.TryGetValue(id, out var computer) ? ToManufacturer(computer.Manufacturer) : Device.MFG.Unknown,
                    Model = computer?.Model,
                };

                if (osById.TryGetValue(id, out var os))
                {
                    device.OperatingSystem = os.Caption;
                    device.OSVersion = os.Version;
                }
                else
                {
                    device.OperatingSystem = system.OperatingSystemNameandVersion;
                }

                devices.Add(device);
            }

            return devices;
        }

        /// <summary>
        /// Maps the WMI manufacturer string ("Dell Inc.", "HP", "Hewlett-Packard", "LENOVO", "VMware, Inc.") to <see cref="Device.MFG"/>.
        /// </summary>
        internal static Device.MFG ToManufacturer(string manufacturer)
        {
            if (string.IsNullOrWhiteSpace(manufacturer))
                return Device.MFG.Unknown;

            var name = manufacturer.ToUpperInvariant();
            if (name.Contains("HEWLETT") || name.StartsWith("HP"))
                return Device.MFG.HP;

            foreach (Device.MFG mfg in Enum.GetValues(typeof(Device.MFG)))
            {
                if (mfg != Device.MFG.Other && mfg != Device.MFG.Unknown && name.Contains(mfg.ToString().ToUpperInvariant()))
                    return mfg;
            }

            return Device.MFG.Other;
        }

        public void RunDemo()
        {
            var random = new Random(1);
            var models = new[] { (Device.MFG.Dell, "Latitude 7440"), (Device.MFG.HP, "EliteBook 840 G10"), (Device.MFG.Lenovo, "ThinkPad T14"), (Device.MFG.Microsoft, "Surface Laptop 5"), (Device.MFG.VMWare, "VMware7,1") };
            var chassisTypes = new[] { ChassisTypes.Notebook, ChassisTypes.Desktop, ChassisTypes.Laptop };
            Devices.Clear();
            FilteredDevices.Clear();
            for (var i = 1; i <= 40; i++)
            {
                var (mfg, model) = models[random.Next(models.Length)];
                var device = new Device
                {
                    ComputerName = $"DEMO-PC{i:000}",
                    Domain = "demo.local",
                    Manufacturer = mfg,
                    Model = model,
                    ChassisType = chassisTypes[random.Next(chassisTypes.Length)],
                    UefiStatus = random.Next(4) == 0 ? UEFI.Disabled : UEFI.Enabled,
                    SecureBootStatus = random.Next(3) == 0 ? SecureBoot.Disabled : SecureBoot.Enabled,
                    OperatingSystem = "Microsoft Windows 11 Enterprise"
                };
                Devices.Add(device);
                FilteredDevices.Add(device);
            }
        }

        private void AddError(ObvilixFailureResult failure)
        {
            Dispatch(() => Errors.Add(new Error { ErrorMessage = failure.ErrorMessage, ErrorUrl = failure.ErrorUrl }));
        }

        private static void Dispatch(Action action)
        {
            if (Application.Current?.Dispatcher != null)
                Application.Current.Dispatcher.Invoke(action);
            else
                action();
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
