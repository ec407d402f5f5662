using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.SecurityScopes
{
    /// <summary>
    /// Change Security Scopes: lists the site's security scopes and the objects in the selected scope, adds an
    /// object (key and type) to it or removes the selected one (ConfigMgrServer plug-in).
    /// </summary>
    public class Security_Scopes_ViewModel : INotifyPropertyChanged
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly string _smsProvider;
        private readonly string _siteCode;
        private readonly ILogger<Security_Scopes_ViewModel> _logger;
        private List<SMS_SecuredCategoryMembership> _memberships = new List<SMS_SecuredCategoryMembership>();
        private SMS_SecuredCategory _selectedScope;
        private SMS_SecuredCategoryMembership _selectedMember;
        private string _newObjectKey;
        private ObjectTypeID _newObjectType = ObjectTypeID.Application;
        private string _status;

        public Security_Scopes_ViewModel(IObvilixClientFactory clientFactory, string smsProvider, string siteCode, ILogger<Security_Scopes_ViewModel> logger)
        {
            _clientFactory = clientFactory;
            _smsProvider = smsProvider;
            _siteCode = siteCode;
            _logger = logger;

            Scopes = new ObservableCollection<SMS_SecuredCategory>();
            Members = new ObservableCollection<SMS_SecuredCategoryMembership>();
            Add = new Command(async () => await AddItem());
            Remove = new Command(async () => await RemoveItem());
        }

        public ObservableCollection<SMS_SecuredCategory> Scopes { get; }

        public ObservableCollection<SMS_SecuredCategoryMembership> Members { get; }

        public IEnumerable<ObjectTypeID> ObjectTypes => Enum.GetValues(typeof(ObjectTypeID)).Cast<ObjectTypeID>();

        public Command Add { get; }

        public Command Remove { get; }

        public SMS_SecuredCategory SelectedScope
        {
            get => _selectedScope;
            set { _selectedScope = value; OnPropertyChanged(nameof(SelectedScope)); ShowMembers(); }
        }

        public SMS_SecuredCategoryMembership SelectedMember
        {
            get => _selectedMember;
            set { _selectedMember = value; OnPropertyChanged(nameof(SelectedMember)); }
        }

        public string NewObjectKey
        {
            get => _newObjectKey;
            set { _newObjectKey = value; OnPropertyChanged(nameof(NewObjectKey)); }
        }

        public ObjectTypeID NewObjectType
        {
            get => _newObjectType;
            set { _newObjectType = value; OnPropertyChanged(nameof(NewObjectType)); }
        }

        public string Status
        {
            get => _status;
            set { _status = value; OnPropertyChanged(nameof(Status)); }
        }

        /// <summary>
        /// Loads the scopes and their memberships.
        /// </summary>
        public async void Start()
        {
            try
            {
                Status = "Loading security scopes...";
                var client = _clientFactory.CreateClient();
                var scopes = await client.RunActionWithMultipleResults<SMS_SecuredCategory>("ConfigMgrServer", "GetSecurityScopes", Site());
                Scopes.Clear();
                foreach (var scope in scopes.OrderBy(s => s.CategoryName))
                    Scopes.Add(scope);

                await LoadMemberships();
                Status = $"{Scopes.Count} security scope(s)";
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Loading security scopes");
                Status = ex.Message;
            }
        }

        private List<Dictionary<string, object>> Site(params (string Name, object Value)[] extra)
        {
            var parameters = new Dictionary<string, object> { ["SmsProvider"] = _smsProvider, ["SiteCode"] = _siteCode };
            foreach (var (name, value) in extra)
                parameters[name] = value;
            return new List<Dictionary<string, object>> { parameters };
        }

        private async Task LoadMemberships()
        {
            var client = _clientFactory.CreateClient();
            _memberships = (await client.RunActionWithMultipleResults<SMS_SecuredCategoryMembership>("ConfigMgrServer", "GetScopeMemberships", Site())).ToList();
            ShowMembers();
        }

        private void ShowMembers()
        {
            Members.Clear();
            if (SelectedScope == null)
                return;
            foreach (var member in _memberships.Where(m => m.CategoryID == SelectedScope.CategoryID).OrderBy(m => m.ObjectTypeID).ThenBy(m => m.ObjectKey))
                Members.Add(member);
        }

        private async Task AddItem()
        {
            if (SelectedScope == null || string.IsNullOrWhiteSpace(NewObjectKey))
                return;

            await Change("AddItemToScope", SelectedScope.CategoryID, NewObjectKey.Trim(), NewObjectType);
        }

        private async Task RemoveItem()
        {
            if (SelectedScope == null || SelectedMember?.ObjectTypeID == null)
                return;
            if (MessageBox.Show($"Remove {SelectedMember.ObjectKey} from {SelectedScope.CategoryName}?", "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
                return;

            await Change("RemoveItemfromSecurityScope", SelectedScope.CategoryID, SelectedMember.ObjectKey, (ObjectTypeID)SelectedMember.ObjectTypeID.Value);
        }

        private async Task Change(string action, string categoryId, string objectKey, ObjectTypeID objectType)
        {
            try
            {
                var client = _clientFactory.CreateClient();
                await client.RunActionNoResults("ConfigMgrServer", action,
                    Site(("CategoryID", categoryId), ("ObjectKey", objectKey), ("ObjectTypeID", objectType)));
                await LoadMemberships();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "{Action} {ObjectKey}", action, objectKey);
                Status = ex.Message;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
