using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.Applications
{
    /// <summary>
    /// The applications deployed to the users currently logged on to the devices, all users together.
    /// </summary>
    public class ApplicationUserCurrentViewModel : ApplicationUserBaseViewModel
    {
        private readonly IExpandableView _parentView;
        private readonly List<ApplicationUserViewModel> _users = new List<ApplicationUserViewModel>();

        public ApplicationUserCurrentViewModel(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string siteCode, string smsProvider, IExpandableView parentView) : base(serviceProvider, computers, siteCode, smsProvider)
        {
            Name = "Current User";
            _parentView = parentView;
        }

        public override void Install()
        {
        }

        public override void Uninstall()
        {
        }

        public override void Refresh()
        {
            HasRefreshed = true;
            new Thread(RefreshBackground) { IsBackground = true }.Start();
        }

        private async void RefreshBackground()
        {
            Executing = true;
            Application.Current.Dispatcher.Invoke(() =>
            {
                foreach (var user in _users)
                {
                    user.Applications.CollectionChanged -= Applications_CollectionChanged;
                    user.Errors.CollectionChanged -= Errors_CollectionChanged;
                }

                _users.Clear();
                Applications.Clear();
                Errors.Clear();
            });

            var parameterList = Computers.Select(c => new Dictionary<string, object> { { "ComputerName", c.Name }, { "IPAddress", c.IpAddress } }).ToList();
            var results = await ServiceProvider.ClientFactory.CreateClient().RunAction("SystemInformation", "GetLoggedInUsers", parameterList);

            Application.Current.Dispatcher.Invoke(() =>
            {
                foreach (var loggedInUser in results.Where(r => r.Result.IsSuccessful).Select(r => r.Result.Result as LoggedInUser).Where(u => u != null).GroupBy(u => u.Sid).Select(g => g.First()))
                {
                    var user = new ApplicationUserViewModel(ServiceProvider, Computers, SiteCode, SmsProvider, loggedInUser.Sid, loggedInUser.Domain, loggedInUser.Username, _parentView);
                    user.Applications.CollectionChanged += Applications_CollectionChanged;
                    user.Errors.CollectionChanged += Errors_CollectionChanged;
                    _users.Add(user);
                    user.Refresh();
                }
            });

            Executing = false;
        }

        private void Applications_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (DeployedApplication item in e.NewItems ?? new List<DeployedApplication>())
            {
                Applications.Add(item);
            }

            foreach (DeployedApplication item in e.OldItems ?? new List<DeployedApplication>())
            {
                Applications.Remove(item);
            }
        }

        private void Errors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (Error item in e.NewItems ?? new List<Error>())
            {
                Errors.Add(item);
            }

            foreach (Error item in e.OldItems ?? new List<Error>())
            {
                Errors.Remove(item);
            }
        }
    }
}
