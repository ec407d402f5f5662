/*
 * Provides an ITwoGridResultsDeviceViewModel with fixed sample values, so the two-grid results
 * view can be shown without running an action. The constructor puts ten failed rows, ten
 * successful rows and ten log entries into Failed, Success and Log. CompleteCount and
 * PercentComplete are preset to match a finished run. Only the banner text and the upgrade link go
 * through SetProperty; the rest are plain auto-properties, and the action and close methods do
 * nothing.
 */
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Windows.Input;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.Fakes
{
    class FakeTwoGridResultsDeviceViewModel : ViewModelBase, ITwoGridResultsDeviceViewModel
    {
        private string _preLinkBannerText = "You are using the Community Edition of Right Click Tools. Unlock more features by";

        private string _upgradeToEnterpriseUrl =
            "https://www.vendor.example/enterprise?utm_source=twogrid&utm_medium=product&utm_campaign=twogrid";

        public int ActionProgressCount { get; set; }

        public string CancelCloseString { get; set; } = "Close";

        /// <summary>
        /// Has no initializer and is not set in the constructor, so it is null unless a caller
        /// assigns it.
        /// </summary>
        public Command CancelCloseCommand { get; set; }

        /// <summary>
        /// Set to 10 to match the ten rows the constructor adds to each grid.
        /// </summary>
        public int CompleteCount { get; set; } = 10;

        public IList<ConfigMgrObject> ConfigMgrObjects { get; set; } = new List<ConfigMgrObject>();

        public event EventHandler RequestClose;

        public DataGridViewModel Failed { get; set; } = new DataGridViewModel("localhost", "dev", null);

        public string FailedHeader { get; set; } = "Failed Header";

        public bool Enterprise { get; set; } = false;

        public bool Executing { get; set; } = false;

        public MainMenuViewModel MainMenu { get; set; }

        public IContextMenuViewModel MenuViewModel { get; set; } = new FakeDeviceContextMenuViewModel();

        public string MiddleLabel { get; set; } = "Test Middle Label";

        public string NavigateText { get; set; } = "Test Navigate Text";

        public Uri NavigateUri { get; set; } = new Uri("http://localhost");

        public List<Dictionary<string, object>> Parameters { get; set; } = new List<Dictionary<string, object>>();

        /// <summary>
        /// Get-only and initialized to 100, so the progress always reads as a complete run and
        /// cannot be changed after construction.
        /// </summary>
        public float PercentComplete { get;  } = 100;

        public string ProgressText { get; set; } = "Progress text...";

        /// <summary>
        /// Writes go through the base class SetProperty with the backing field, unlike the
        /// auto-properties around it; UpgradeToEnterpriseUrl below works the same way.
        /// </summary>
        public string PreLinkBannerText { get { return _preLinkBannerText; } set { SetProperty(ref _preLinkBannerText, value); } }

        public Command Refresh { get; set; }= new Command(() => { }, true);

        public event EventHandler<ColumnAddedEventArgs> SuccessColumnAdded;

        public string SiteCode { get; set; } = "dev";

        public string SiteServer { get; set; } = "localhost";

        public DataGridViewModel Success { get; set; } = new DataGridViewModel("localhost", "dev", null);

        public string SuccessHeader { get; set; } = "Success Header";

        public string Title { get; set; } = "Test Title";

        public string TopLabel { get; set; } = "Test Top Label";

        public string UpgradeToEnterpriseUrl { get { return _upgradeToEnterpriseUrl; } set { SetProperty(ref _upgradeToEnterpriseUrl, value); } }

        public ObservableCollection<LogEntry> Log { get; set; } = new ObservableCollection<LogEntry>();

        public FakeTwoGridResultsDeviceViewModel()
        {
            // Ten passes, i = 0 to 9; each pass adds one row to each grid and one log line.
            for (var i = 0; i < 10; i++)
            {
                Failed.Add(new FlattenedObvilixResult() { IsSuccessful = false, ErrorMessage = string.Format("Error message {0}.", i), ErrorUrl = string.Format("http://localhost/error{0}", i), Title = string.Format("Error {0}", i) });
                Success.Add(new FlattenedObvilixResult() { IsSuccessful = true, Result = "Success message.", Title = string.Format("Success {0}", i) });
                // Times start one hour ago and move forward two minutes per entry: i = 0 gives now
                // minus 60 minutes, i = 9 gives now minus 42 minutes, so the log is in ascending
                // time order.
                Log.Add(new LogEntry { Message = string.Format("Log Entry {0}", i), Time = DateTime.Now.AddHours(-1).AddMinutes(i * 2) });
            }
        }

        /// <summary>
        /// Left empty, so calls from the view have no effect; the same holds for OnRequestClose and
        /// both RunAction overloads below.
        /// </summary>
        public void CancelJob()
        {
            
        }

        public void OnRequestClose()
        {
            
        }

        public void RunAction()
        {
            
        }

        public void RunAction(string plugin, string action, List<Dictionary<string, object>> parameters)
        {
            
        }
    }
}
