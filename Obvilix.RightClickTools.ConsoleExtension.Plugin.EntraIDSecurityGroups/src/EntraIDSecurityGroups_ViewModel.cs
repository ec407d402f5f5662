using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.EntraIDSecurityGroups
{
    /// <summary>
    /// The Entra ID groups of one device in one tenant (one Entra ID service connection): lists the device's
    /// memberships, searches groups and adds the device to or removes it from a group (MicrosoftGraph plug-in).
    /// </summary>
    public class EntraIDSecurityGroups_ViewModel : INotifyPropertyChanged
    {
        private readonly string _clientId;
        private readonly string _tenantId;
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPermissionService _permissionService;
        private readonly IPluginServiceProvider _serviceProvider;
        private string _deviceId;
        private string _status;
        private string _searchText;
        private EntraGroup _selectedGroup;
        private EntraGroup _selectedSearchResult;

        public EntraIDSecurityGroups_ViewModel(string computerName, string clientId, string tenantId,
            IObvilixClientFactory clientFactory, IPermissionService permissionService, IPluginServiceProvider serviceProvider)
        {
            ComputerName = computerName;
            _clientId = clientId;
            _tenantId = tenantId;
            _clientFactory = clientFactory;
            _permissionService = permissionService;
            _serviceProvider = serviceProvider;

            Groups = new ObservableCollection<EntraGroup>();
            SearchResults = new ObservableCollection<EntraGroup>();
            Search = new Command(async () => await SearchGroups());
            Add = new Command(async () => await AddToGroup());
            Remove = new Command(async () => await RemoveFromGroup());

            _ = Load();
        }

        public string ComputerName { get; }

        public string Title => $"Entra ID Security Groups - {ComputerName}";

        public ObservableCollection<EntraGroup> Groups { get; }

        public ObservableCollection<EntraGroup> SearchResults { get; }

        public Command Search { get; }

        public Command Add { get; }

        public Command Remove { get; }

        public string Status
        {
            get => _status;
            set { _status = value; OnPropertyChanged(nameof(Status)); }
        }

        public string SearchText
        {
            get => _searchText;
            set { _searchText = value; OnPropertyChanged(nameof(SearchText)); }
        }

        public EntraGroup SelectedGroup
        {
            get => _selectedGroup;
            set { _selectedGroup = value; OnPropertyChanged(nameof(SelectedGroup)); }
        }

        public EntraGroup SelectedSearchResult
        {
            get => _selectedSearchResult;
            set { _selectedSearchResult = value; OnPropertyChanged(nameof(SelectedSearchResult)); }
        }

        private Dictionary<string, object> Parameters(params (string Name, object Value)[] extra)
        {
            var parameters = new Dictionary<string, object>
            {
                [Plugins.MicrosoftGraph.Abstractions.Parameters.ClientId] = _clientId,
                [Plugins.MicrosoftGraph.Abstractions.Parameters.TenantId] = _tenantId
            };
            foreach (var (name, value) in extra)
                parameters[name] = value;
            return parameters;
        }

        private async Task Load()
        {
            try
            {
                Status = "Looking up the device in Entra ID...";
                var client = _clientFactory.CreateClient();
                var devices = await client.RunActionWithMultipleResults<EntraDevice>("MicrosoftGraph", Actions.GetEntraDevice,
                    new List<Dictionary<string, object>> { Parameters(("Name", ComputerName)) });
                var device = devices.FirstOrDefault(d => string.Equals(d.DisplayName, ComputerName, StringComparison.OrdinalIgnoreCase))
                             ?? devices.FirstOrDefault();
                if (device == null)
                {
                    Status = $"{ComputerName} was not found in Entra ID.";
                    return;
                }

                _deviceId = device.DeviceId;
                await RefreshGroups();
            }
            catch (Exception ex)
            {
                _serviceProvider.Logger.LogError(ex, "Loading the Entra ID groups of {ComputerName}", ComputerName);
                Status = ex.Message;
            }
        }

        private async Task RefreshGroups()
        {
            var client = _clientFactory.CreateClient();
            var groups = await client.RunActionWithMultipleResults<EntraGroup>("MicrosoftGraph", Actions.GetDeviceGroupMemberships,
                new List<Dictionary<string, object>> { Parameters((Plugins.MicrosoftGraph.Abstractions.Parameters.DeviceId, _deviceId)) });

            Application.Current.Dispatcher.Invoke(() =>
            {
                Groups.Clear();
                foreach (var group in groups.OrderBy(g => g.DisplayName))
                    Groups.Add(group);
            });
            Status = $"{Groups.Count} group(s)";
        }

        private async Task SearchGroups()
        {
            try
            {
                var client = _clientFactory.CreateClient();
                var groups = await client.RunActionWithMultipleResults<EntraGroup>("MicrosoftGraph", Actions.GetEntraGroups,
                    new List<Dictionary<string, object>> { Parameters(("Name", SearchText)) });
                SearchResults.Clear();
                foreach (var group in groups.OrderBy(g => g.DisplayName))
                    SearchResults.Add(group);
            }
            catch (Exception ex)
            {
                Status = ex.Message;
            }
        }

        private async Task AddToGroup()
        {
            if (_deviceId == null || SelectedSearchResult == null)
                return;
            if (!await _permissionService.UserHasPermission("MicrosoftGraph", Actions.AddToEntraGroup))
            {
                Status = "You do not have permission to add devices to Entra ID groups.";
                return;
            }

            await ChangeMembership(Actions.AddToEntraGroup, SelectedSearchResult);
        }

        private async Task RemoveFromGroup()
        {
            if (_deviceId == null || SelectedGroup == null)
                return;
            if (MessageBox.Show($"Remove {ComputerName} from {SelectedGroup.DisplayName}?", "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
                return;

            await ChangeMembership(Actions.RemoveFromEntraGroup, SelectedGroup);
        }

        private async Task ChangeMembership(string action, EntraGroup group)
        {
            try
            {
                var client = _clientFactory.CreateClient();
                await client.RunActionNoResults("MicrosoftGraph", action, new List<Dictionary<string, object>>
                {
                    Parameters(("EntraGroupID", group.Id), (Plugins.MicrosoftGraph.Abstractions.Parameters.DeviceId, _deviceId))
                });
                await RefreshGroups();
            }
            catch (Exception ex)
            {
                Status = ex.Message;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
