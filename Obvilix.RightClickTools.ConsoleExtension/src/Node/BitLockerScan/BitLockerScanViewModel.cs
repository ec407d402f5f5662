using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.BitLockerScan
{
    /// <summary>
    /// BitLocker Compliance: the BitLocker state of every volume ConfigMgr inventories
    /// (ConfigMgrServer.GetSystemsBitLockerEncryptionStatus) and which devices have recovery keys in ConfigMgr
    /// (GetMachinesWithCmBlmKeys).
    /// </summary>
    public class BitLockerScanViewModel : INotifyPropertyChanged
    {
        private readonly string _siteCode;
        private readonly string _smsProvider;
        private readonly IObvilixClientFactory _clientFactory;
        private readonly ILogger<BitLockerScanViewModel> _logger;
        private bool _executing;

        public BitLockerScanViewModel(string siteCode, string smsProvider, IObvilixClientFactory clientFactory, ILogger<BitLockerScanViewModel> logger)
        {
            _siteCode = siteCode;
            _smsProvider = smsProvider;
            _clientFactory = clientFactory;
            _logger = logger;

            if (!string.IsNullOrEmpty(smsProvider))
                _ = Load();
        }

        public ObservableCollection<BitLockerDevice> Devices { get; } = new ObservableCollection<BitLockerDevice>();

        public ObservableCollection<Error> Errors { get; } = new ObservableCollection<Error>();

        /// <summary>Number of volumes per compliance state, for the summary.</summary>
        public ObservableCollection<KeyValuePair<BitlockerCompliance, int>> Summary { get; } = new ObservableCollection<KeyValuePair<BitlockerCompliance, int>>();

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

                var details = await client.RunActionWithMultipleResults<SMS_G_SYSTEM_BitLocker_Details>("ConfigMgrServer", "GetSystemsBitLockerEncryptionStatus", site, errorAction: AddError);
                var withKeys = await client.RunActionWithMultipleResults<SystemWithBitLockerKey>("ConfigMgrServer", "GetMachinesWithCmBlmKeys", site, errorAction: AddError);

                Show(Combine(details, withKeys));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Loading BitLocker compliance");
                Dispatch(() => Errors.Add(new Error { ErrorMessage = ex.Message }));
            }
            finally
            {
                Executing = false;
            }
        }

        internal static List<BitLockerDevice> Combine(IEnumerable<SMS_G_SYSTEM_BitLocker_Details> details, IEnumerable<SystemWithBitLockerKey> withKeys)
        {
            var keyed = new HashSet<string>(withKeys.Where(k => k.ComputerName != null).Select(k => k.ComputerName), StringComparer.OrdinalIgnoreCase);

            return details.Select(d => new BitLockerDevice
            {
                ComputerName = d.ComputerName,
                Domain = d.FullDomainName,
                ResourceID = d.ResourceID,
                DriveLetter = d.DriveLetter,
                Compliance = (BitlockerCompliance)(uint)d.Compliant,
                ConversionStatus = d.ConversionStatus.ToString(),
                EncryptionMethod = d.EncryptionMethod.ToString(),
                KeyLocations = d.ComputerName != null && keyed.Contains(d.ComputerName) ? BitLockerLocations.CM : BitLockerLocations.None
            }).ToList();
        }

        private void Show(IList<BitLockerDevice> devices)
        {
            Dispatch(() =>
            {
                Devices.Clear();
                foreach (var device in devices.OrderBy(d => d.ComputerName))
                    Devices.Add(device);

                Summary.Clear();
                foreach (var group in devices.GroupBy(d => d.Compliance).OrderBy(g => g.Key))
                    Summary.Add(new KeyValuePair<BitlockerCompliance, int>(group.Key, group.Count()));
            });
        }

        public void RunDemo()
        {
            var random = new Random(2);
            var states = new[] { BitlockerCompliance.Compliant, BitlockerCompliance.Compliant, BitlockerCompliance.NonCompliant, BitlockerCompliance.NotManagedByCMSite, BitlockerCompliance.Unknown };
            var devices = new List<BitLockerDevice>();
            for (var i = 1; i <= 30; i++)
            {
                devices.Add(new BitLockerDevice
                {
                    ComputerName = $"DEMO-PC{i:000}",
                    Domain = "demo.local",
                    DriveLetter = "C:",
                    Compliance = states[random.Next(states.Length)],
                    KeyLocations = random.Next(2) == 0 ? BitLockerLocations.CM : BitLockerLocations.None
                });
            }

            Show(devices);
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
