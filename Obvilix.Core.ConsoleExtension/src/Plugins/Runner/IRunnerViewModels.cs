using System;
using System.Data;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.DataStructures;
using Obvilix.Windows.Input;
using Obvilix.WPF.Wizard;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner
{
    /// <summary>
    /// A view model that runs its action when asked.
    /// </summary>
    public interface IExecutableViewModel
    {
        void RunAction();
    }

    /// <summary>
    /// The state every runner results window shows: the action, its progress, log and the cancel/close button.
    /// </summary>
    public interface IRunnerResultsViewModel : IViewModel, IExecutableViewModel
    {
        ObvilixAction Action { get; }

        Command CancelCloseCommand { get; }

        string CancelCloseString { get; }

        int CompleteCount { get; }

        Guid CurrentJob { get; }

        string Log { get; }

        MainMenuViewModel MainMenu { get; }

        float PercentComplete { get; }

        string ProgressText { get; }

        Command RefreshCommand { get; }

        string Title { get; }
    }

    /// <summary>
    /// The two-grid results window of a builder action (succeeded and failed rows).
    /// </summary>
    public interface IMultiDeviceViewModel : IRunnerResultsViewModel
    {
        event EventHandler<ColumnAddedEventArgs> FailedColumnAdded;

        event EventHandler<ColumnAddedEventArgs> SuccessColumnAdded;

        bool Executing { get; }

        DataTable Failed { get; }

        string FailedHeader { get; }

        string MiddleLabel { get; }

        DataTable Success { get; }

        string SuccessHeader { get; }

        string TopLabel { get; }

        void CancelJob();
    }

    /// <summary>
    /// The single-grid results window of a builder action.
    /// </summary>
    public interface ISingleGridViewModel : IRunnerResultsViewModel
    {
        event EventHandler<ColumnAddedEventArgs> ColumnAdded;

        bool ComputerNameVisible { get; }

        string Information { get; }

        DataTable Results { get; }

        bool ShowProgress { get; }

        bool SingleDeviceActionsAvailable { get; }

        string SiteCode { get; }

        string SiteServer { get; }
    }

    /// <summary>
    /// The runner wizard window: the current page.
    /// </summary>
    public interface IRunnerWizardViewModel
    {
        IWizardNodeController CurrentNode { get; set; }

        string Title { get; set; }
    }
}
