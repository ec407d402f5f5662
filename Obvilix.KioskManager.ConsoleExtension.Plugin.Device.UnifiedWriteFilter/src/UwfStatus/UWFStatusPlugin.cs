/*
 * Opens one status window per device and defines the bindable record those windows can show. For
 * each device, Execute creates a manager window, gives it a view model built from the device and
 * the client factory, starts that view model's action and then shows the window, so loading can
 * begin before the window appears. The list overload repeats this per device, giving each its own
 * window and view model. UWFSystem holds a device's filter state as strings and nullable overlay
 * types, raising PropertyChanged on every assignment.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.UwfStatus
{
    public class UWFStatusPlugin : SingleDeviceBasePlugin
    {
        public override string DisplayName => "Unified Write Filter Status";
        public string Id => "37bccd65-bedc-42fd-bb23-e9010a230f5d";

        public UWFStatusPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities) :
            base(serviceProvider, deviceUtilities)
        {
        }

        public override Task<bool> UserHasPermission()
            => _serviceProvider.PermissionService.UserHasPermission("UnifiedWriteFilter", "GetUnifiedWriteFilterFeatureStatus");

        public Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            var displayWindow = new UWFManager {Title = $"Unified Write Filter Manager - {computer.Name}"};

            var viewModel = new UWFManagerViewModel(computer, _serviceProvider.ClientFactory);
            displayWindow.DataContext = viewModel;
            // RunAction starts before Show and its result is not awaited, so Execute returns at
            // once.
            viewModel.RunAction();

            displayWindow.Show();

            return Task.CompletedTask;
        }

        public override Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer)
        {
            // Devices are handled independently; an empty list opens no windows and returns a
            // completed task.
            foreach (var computer in computers)
            {
                var displayWindow = new UWFManager {Title = $"Unified Write Filter Manager - {computer.Name}"};

                var viewModel = new UWFManagerViewModel(computer, _serviceProvider.ClientFactory);
                displayWindow.DataContext = viewModel;
                viewModel.RunAction();

                displayWindow.Show();
            }

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Bindable snapshot of one device's write filter state. Each setter stores the value and
    /// raises PropertyChanged with the property name, even when the value is unchanged, so bound
    /// controls refresh on every assignment.
    /// </summary>
    public class UWFSystem : INotifyPropertyChanged
    {
        private string _computerName;
        private string _uwfFeatureInstalled;
        private string _uwfCurrentEnabled;
        private string _uwfNextEnabled;

        private string _currentOverlaySize;
        private string _nextOverlaySize;

        /// <summary>
        /// Nullable, so a bound view can tell an unset overlay type from any enum value.
        /// </summary>
        private KioskManager.Plugins.UnifiedWriteFilter.Abstractions.OverlayType? _currentOverlayType;
        private KioskManager.Plugins.UnifiedWriteFilter.Abstractions.OverlayType? _nextOverlayType;

        private string _error;

        public string ComputerName
        {
            get => _computerName;
            set
            {
                _computerName = value; 
                // The null-conditional invoke skips raising when no handler is subscribed, such as
                // before binding.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ComputerName)));
            }
        }

        public string UWFFeatureInstalled
        {
            get => _uwfFeatureInstalled;
            set
            {
                _uwfFeatureInstalled = value; 
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(UWFFeatureInstalled)));
            }
        }

        public string UWFCurrentEnabled
        {
            get => _uwfCurrentEnabled;
            set
            {
                _uwfCurrentEnabled = value; 
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(UWFCurrentEnabled)));
            }
        }

        public string UWFNextEnabled
        {
            get => _uwfNextEnabled;
            set
            {
                _uwfNextEnabled = value; 
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(UWFNextEnabled)));
            }
        }

        public string CurrentOverlaySize
        {
            get => _currentOverlaySize;
            set
            {
                _currentOverlaySize = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentOverlaySize)));
            }
        }

        public string NextOverlaySize
        {
            get => _nextOverlaySize;
            set
            {
                _nextOverlaySize = value; 
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NextOverlaySize)));
            }
        }

        public KioskManager.Plugins.UnifiedWriteFilter.Abstractions.OverlayType? CurrentOverlayType
        {
            get => _currentOverlayType;
            set
            {
                _currentOverlayType = value; 
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentOverlayType)));
            }
        }

        public KioskManager.Plugins.UnifiedWriteFilter.Abstractions.OverlayType? NextOverlayType
        {
            get => _nextOverlayType;
            set
            {
                _nextOverlayType = value; 
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NextOverlayType)));
            }
        }

        /// <summary>
        /// Kept apart from the status fields, so a failure message can be shown alongside whatever
        /// values were already set.
        /// </summary>
        public string Error
        {
            get => _error;
            set
            {
                _error = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Error)));
            }
        }

        /// <summary>
        /// Raised by every setter with the nameof the property, which WPF bindings match to refresh
        /// that one field.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
