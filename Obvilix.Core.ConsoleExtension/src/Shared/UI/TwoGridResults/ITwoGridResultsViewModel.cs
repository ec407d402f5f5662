using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults
{
    /// <summary>
    /// View model of the two-grid results window: the objects an action runs on, its successes and failures.
    /// </summary>
    public interface ITwoGridResultsViewModel
    {
        event EventHandler RequestClose;

        event EventHandler<ColumnAddedEventArgs> SuccessColumnAdded;

        Command CancelCloseCommand { get; set; }

        string CancelCloseString { get; }

        ObservableCollection<LogEntry> Log { get; }

        int CompleteCount { get; }

        IList<ConfigMgrObject> ConfigMgrObjects { get; set; }

        bool Enterprise { get; set; }

        bool Executing { get; }

        DataGridViewModel Failed { get; set; }

        string FailedHeader { get; }

        int ActionProgressCount { get; set; }

        MainMenuViewModel MainMenu { get; set; }

        IContextMenuViewModel MenuViewModel { get; }

        string MiddleLabel { get; set; }

        string NavigateText { get; }

        Uri NavigateUri { get; }

        List<Dictionary<string, object>> Parameters { get; }

        float PercentComplete { get; }

        string ProgressText { get; }

        Command Refresh { get; set; }

        string SiteCode { get; set; }

        string SiteServer { get; set; }

        DataGridViewModel Success { get; set; }

        string SuccessHeader { get; }

        string Title { get; set; }

        string TopLabel { get; set; }

        string PreLinkBannerText { get; set; }

        string UpgradeToEnterpriseUrl { get; set; }

        void CancelJob();

        void OnRequestClose();

        void RunAction(string plugin, string action, List<Dictionary<string, object>> parameters);

        void RunAction();
    }

    /// <summary>
    /// <see cref="ITwoGridResultsViewModel"/> whose rows are devices (device context menu).
    /// </summary>
    public interface ITwoGridResultsDeviceViewModel : ITwoGridResultsViewModel
    {
    }
}
