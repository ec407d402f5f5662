using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.WPF.Wizard;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.DeploymentLauncherPage
{
    /// <summary>
    /// A client state the user can pick on a launcher page.
    /// </summary>
    public class LauncherState : INotifyPropertyChanged
    {
        private bool _isChecked;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Label { get; set; }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                _isChecked = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsChecked)));
            }
        }
    }

    /// <summary>
    /// Wizard page of the runner for deployment and software-update menus: which client states the builder
    /// action runs on. The page is complete once one state is picked.
    /// </summary>
    public abstract class LauncherControllerBase : WizardNodeControllerBase
    {
        protected LauncherControllerBase(InputParameters parameters, ICommand finish, params string[] states)
        {
            Parameters = parameters;
            Finish = finish;
            foreach (var state in states)
            {
                var launcherState = new LauncherState { Label = state };
                launcherState.PropertyChanged += (s, e) => OnPropertyChanged(nameof(IsInputComplete));
                States.Add(launcherState);
            }

            Page = new LauncherStatesPage { DataContext = this };
        }

        public InputParameters Parameters { get; }

        public ObservableCollection<LauncherState> States { get; } = new ObservableCollection<LauncherState>();

        public override bool IsInputComplete => States.Any(x => x.IsChecked);

        protected bool IsChecked(string label) => States.First(x => x.Label == label).IsChecked;
    }

    /// <summary>
    /// Deployment states (application and package deployments).
    /// </summary>
    public class DeploymentLauncherController(InputParameters parameters, ICommand finish)
        : LauncherControllerBase(parameters, finish, "Success", "In Progress", "Error", "Requirements Not Met", "Unknown")
    {
        public bool Success => IsChecked("Success");
        public bool InProgress => IsChecked("In Progress");
        public bool Error => IsChecked("Error");
        public bool RequirementsNotMet => IsChecked("Requirements Not Met");
        public bool Unknown => IsChecked("Unknown");
    }

    /// <summary>
    /// Software update deployment states.
    /// </summary>
    public class SoftwareUpdateDeploymentLauncherController(InputParameters parameters, ICommand finish)
        : LauncherControllerBase(parameters, finish, "Success", "In Progress", "Error", "Requirements Not Met", "Unknown")
    {
        public bool Success => IsChecked("Success");
        public bool InProgress => IsChecked("In Progress");
        public bool Error => IsChecked("Error");
        public bool RequirementsNotMet => IsChecked("Requirements Not Met");
        public bool Unknown => IsChecked("Unknown");
    }

    /// <summary>
    /// Software update compliance states.
    /// </summary>
    public class SoftwareUpdateLauncherController(InputParameters parameters, ICommand finish)
        : LauncherControllerBase(parameters, finish, "Compliant", "Required", "Other")
    {
        public bool Compliant => IsChecked("Compliant");
        public bool Required => IsChecked("Required");
        public bool Other => IsChecked("Other");
    }

    /// <summary>
    /// Software update group compliance states.
    /// </summary>
    public class SoftwareUpdateGroupLauncherController(InputParameters parameters, ICommand finish)
        : LauncherControllerBase(parameters, finish, "Compliant", "Non-Compliant", "Unknown")
    {
        public bool Compliant => IsChecked("Compliant");
        public bool NonCompliant => IsChecked("Non-Compliant");
        public bool Unknown => IsChecked("Unknown");
    }
}
