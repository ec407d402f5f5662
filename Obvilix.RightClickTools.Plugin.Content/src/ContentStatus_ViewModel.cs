using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.Windows.Input;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Content
{
    /// <summary>
    /// Content status of one piece of content: its summary, its distribution point groups and its distribution points,
    /// with validate / redistribute / remove on a selected distribution point or group.
    /// </summary>
    public class ContentStatus_ViewModel : ViewModelBase, IViewModel
    {
        private readonly string _softwareName;
        private readonly string _softwareType;
        private readonly string _smsProvider;
        private readonly string _siteCode;
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPluginExecutor _pluginExecutor;
        private string _packageId;

        private string _name;
        private string _dateCreated;
        private string _size;
        private string _source;
        private string _compliance;
        private string _targeted;
        private string _installed;
        private string _pending;
        private string _failed;
        private string _unknown;
        private string _type;
        private bool _isBusy;
        private DistributionPointGroup _selectedDistributionPointGroup;
        private DistributionPointStatus _selectedDistributionPoint;

        public event EventHandler RequestClose;

        public ContentStatus_ViewModel(string softwareName, string softwareType, string server, string strNamespace, IObvilixClientFactory clientFactory, IPluginExecutor pluginExecutor, string packageId = "")
        {
            _softwareName = softwareName;
            _softwareType = softwareType;
            _smsProvider = server;
            _siteCode = SiteCodeFromNamespace(strNamespace);
            _clientFactory = clientFactory;
            _pluginExecutor = pluginExecutor;
            _packageId = packageId ?? "";
            _name = softwareName;

            Refresh = new Command(RunAction);
            Validate = new Command(() => RunOnDistributionPoint((c, id, dp) => c.ValidateContentOnDp(_smsProvider, _siteCode, id, dp)));
            Redistribute = new Command(() => RunOnDistributionPoint((c, id, dp) => c.RedistributeContentOnDp(_smsProvider, _siteCode, id, dp)));
            Remove = new Command(() => RunOnDistributionPoint((c, id, dp) => c.RemoveContentFromDp(_smsProvider, _siteCode, id, dp)));
            ValidateGroup = new Command(() => RunOnDistributionPointGroup((c, id, g) => c.ValidateContentOnDpGroup(_smsProvider, _siteCode, id, g)));
            RedistributeGroup = new Command(() => RunOnDistributionPointGroup((c, id, g) => c.RedistributeContentToDpGroup(_smsProvider, _siteCode, id, g)));
            RemoveGroup = new Command(() => RunOnDistributionPointGroup((c, id, g) => c.RemoveContentFromDpGroup(_smsProvider, _siteCode, id, g)));
        }

        public string Name { get => _name; set => SetProperty(ref _name, value); }
        public string DateCreated { get => _dateCreated; set => SetProperty(ref _dateCreated, value); }
        public string PackageID { get => _packageId; set => SetProperty(ref _packageId, value); }
        public string Size { get => _size; set => SetProperty(ref _size, value); }
        public string Source { get => _source; set => SetProperty(ref _source, value); }
        public string Compliance { get => _compliance; set => SetProperty(ref _compliance, value); }
        public string Targeted { get => _targeted; set => SetProperty(ref _targeted, value); }
        public string Installed { get => _installed; set => SetProperty(ref _installed, value); }
        public string Pending { get => _pending; set => SetProperty(ref _pending, value); }
        public string Failed { get => _failed; set => SetProperty(ref _failed, value); }
        public string Unknown { get => _unknown; set => SetProperty(ref _unknown, value); }
        public string Type { get => _type; set => SetProperty(ref _type, value); }
        public bool IsBusy { get => _isBusy; set => SetProperty(ref _isBusy, value); }

        public ObservableCollection<DistributionPointGroup> DistributionPointGroups { get; } = new ObservableCollection<DistributionPointGroup>();
        public ObservableCollection<DistributionPointStatus> DistributionPoints { get; } = new ObservableCollection<DistributionPointStatus>();

        public DistributionPointGroup SelectedDistributionPointGroup { get => _selectedDistributionPointGroup; set => SetProperty(ref _selectedDistributionPointGroup, value); }
        public DistributionPointStatus SelectedDistributionPoint { get => _selectedDistributionPoint; set => SetProperty(ref _selectedDistributionPoint, value); }

        public Command Refresh { get; }
        public Command Validate { get; }
        public Command Redistribute { get; }
        public Command Remove { get; }
        public Command ValidateGroup { get; }
        public Command RedistributeGroup { get; }
        public Command RemoveGroup { get; }

        public void OnRequestClose()
        {
            RequestClose?.Invoke(this, EventArgs.Empty);
        }

        public async void RunAction()
        {
            try
            {
                await Load();
            }
            catch (Exception e)
            {
                IsBusy = false;
                MessageBox.Show(e.Message, "Content Status", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Reads the content's summary, then the status of its distribution point groups and distribution points.
        /// </summary>
        public async Task Load()
        {
            IsBusy = true;
            var client = _clientFactory.CreateClient();

            var parameters = new Dictionary<string, object>
            {
                { "SmsProvider", _smsProvider },
                { "SiteCode", _siteCode },
                { "PackageName", _softwareName },
                { "PackageType", _softwareType }
            };
            if (!string.IsNullOrEmpty(_packageId))
            {
                parameters.Add("PackageID", _packageId);
            }

            var infos = await client.RunActionWithMultipleResults<SMS_ObjectContentInfo>("ConfigMgrServer", "GetContentStatus", new List<Dictionary<string, object>> { parameters });
            var info = infos?.FirstOrDefault();
            if (info != null)
            {
                ShowSummary(info);
            }

            var groups = string.IsNullOrEmpty(PackageID) ? Enumerable.Empty<DistributionPointGroup>() : await client.GetDistributionPointGroupStatus(_smsProvider, _siteCode, PackageID);
            var points = string.IsNullOrEmpty(PackageID) ? Enumerable.Empty<DistributionPointStatus>() : await client.GetDistributionPointStatusForPackage(_smsProvider, _siteCode, PackageID);

            OnUi(() =>
            {
                DistributionPointGroups.Clear();
                foreach (var group in groups ?? Enumerable.Empty<DistributionPointGroup>())
                {
                    DistributionPointGroups.Add(group);
                }

                DistributionPoints.Clear();
                foreach (var point in points ?? Enumerable.Empty<DistributionPointStatus>())
                {
                    DistributionPoints.Add(point);
                }
            });

            IsBusy = false;
        }

        /// <summary>
        /// Fills the summary fields from the content information.
        /// </summary>
        public void ShowSummary(SMS_ObjectContentInfo info)
        {
            Name = info.SoftwareName ?? _softwareName;
            PackageID = info.PackageID ?? PackageID;
            DateCreated = info.DateCreated?.ToString();
            Size = info.SourceSize.HasValue ? $"{info.SourceSize.Value / 1024.0:0.00} MB" : "";
            Source = info.SourceSite;
            Type = info.ObjectType?.ToString() ?? _softwareType;

            var targeted = info.Targeted ?? 0;
            var installed = info.NumberSuccess ?? 0;
            Targeted = targeted.ToString();
            Installed = installed.ToString();
            Pending = (info.NumberInProgress ?? 0).ToString();
            Failed = (info.NumberErrors ?? 0).ToString();
            Unknown = (info.NumberUnknown ?? 0).ToString();
            Compliance = targeted == 0 ? "0%" : $"{installed * 100.0 / targeted:0.##}%";
        }

        /// <summary>
        /// The site code of an SMS Provider namespace (root\sms\site_XXX).
        /// </summary>
        public static string SiteCodeFromNamespace(string strNamespace)
        {
            if (string.IsNullOrEmpty(strNamespace))
            {
                return strNamespace;
            }

            var index = strNamespace.LastIndexOf("site_", StringComparison.OrdinalIgnoreCase);
            return index < 0 ? strNamespace : strNamespace.Substring(index + "site_".Length);
        }

        private async void RunOnDistributionPoint(Func<IObvilixClient, string, string, Task> action)
        {
            var point = SelectedDistributionPoint;
            if (point == null)
            {
                return;
            }

            await RunAndRefresh(client => action(client, PackageID, point.DistributionPoint));
        }

        private async void RunOnDistributionPointGroup(Func<IObvilixClient, string, string, Task> action)
        {
            var group = SelectedDistributionPointGroup;
            if (group == null)
            {
                return;
            }

            await RunAndRefresh(client => action(client, PackageID, group.Name));
        }

        private async Task RunAndRefresh(Func<IObvilixClient, Task> action)
        {
            try
            {
                IsBusy = true;
                await action(_clientFactory.CreateClient());
                await Load();
            }
            catch (Exception e)
            {
                IsBusy = false;
                MessageBox.Show(e.Message, "Content Status", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private static void OnUi(Action action)
        {
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher == null || dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                dispatcher.Invoke(action);
            }
        }
    }
}
