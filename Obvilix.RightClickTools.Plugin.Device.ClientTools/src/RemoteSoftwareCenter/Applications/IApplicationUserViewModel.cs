using System.Collections.ObjectModel;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.Applications
{
    /// <summary>
    /// One entry of the Applications tab's user picker: the applications deployed to the devices, or to a user on them.
    /// </summary>
    public interface IApplicationUserViewModel
    {
        string Name { get; }

        ObservableCollection<DeployedApplication> Applications { get; }

        ObservableCollection<Error> Errors { get; }

        bool HasRefreshed { get; }

        void Refresh();

        void Install();

        void Uninstall();
    }
}
