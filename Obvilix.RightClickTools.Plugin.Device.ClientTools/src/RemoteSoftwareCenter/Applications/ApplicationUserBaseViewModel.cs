using System.Collections.Generic;
using System.Collections.ObjectModel;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.Applications
{
    /// <summary>
    /// Common state of the Applications tab's user entries: the devices, the site, and the applications and errors read.
    /// </summary>
    public abstract class ApplicationUserBaseViewModel : ViewModelBase, IApplicationUserViewModel
    {
        private string _name;
        private bool _hasRefreshed;
        private bool _executing;

        protected ApplicationUserBaseViewModel(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string siteCode, string smsProvider)
        {
            ServiceProvider = serviceProvider;
            Computers = computers;
            SiteCode = siteCode;
            SmsProvider = smsProvider;
        }

        public IPluginServiceProvider ServiceProvider { get; }

        public IList<ConfigMgrObject> Computers { get; }

        public string SiteCode { get; }

        public string SmsProvider { get; }

        public string Name { get => _name; set => SetProperty(ref _name, value); }

        public bool HasRefreshed { get => _hasRefreshed; set => SetProperty(ref _hasRefreshed, value); }

        public bool Executing { get => _executing; set => SetProperty(ref _executing, value); }

        public ObservableCollection<DeployedApplication> Applications { get; } = new ObservableCollection<DeployedApplication>();

        public ObservableCollection<Error> Errors { get; } = new ObservableCollection<Error>();

        public abstract void Refresh();

        public abstract void Install();

        public abstract void Uninstall();

        /// <summary>
        /// The device row status for a user deployment's installation state.
        /// </summary>
        public static Status GetStatus(AppInstallationState installationState)
        {
            switch (installationState)
            {
                case AppInstallationState.Installed:
                    return Status.Installed;
                case AppInstallationState.Error:
                    return Status.Error;
                case AppInstallationState.RequirementsNotMet:
                    return Status.RequirementsNotMet;
                case AppInstallationState.Started:
                    return Status.Started;
                default:
                    return Status.Unknown;
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
