using System;
using System.Collections.Generic;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.StateLauncher
{
    internal class StateLauncherViewModel<T> : ViewModelBase, IStateLauncherViewModel<T>
    {
        private Command _command;
        private string _deploymentName;
        private bool _executing;

        public Command Command { get => _command; set => SetProperty(ref _command, value); }

        public string DeploymentName { get => _deploymentName; set => SetProperty(ref _deploymentName, value); }

        public IList<T> Deployments { get; set; } = new List<T>();

        public bool Executing { get => _executing; set => SetProperty(ref _executing, value); }

        public string SiteCode { get; set; }

        public string SiteServer { get; set; }

        public Guid? ToolId { get; set; }

        public string ToolName { get; set; }

        private bool _success;
        private int _successCount;
        private string _successLabel = "Success";
        private bool _successVisible = true;

        public bool Success { get => _success; set => SetProperty(ref _success, value); }

        public int SuccessCount
        {
            get => _successCount;
            set
            {
                SetProperty(ref _successCount, value);
                NotifyPropertyChanged(nameof(SuccessEnabled));
                NotifyPropertyChanged(nameof(SuccessText));
            }
        }

        public string SuccessLabel
        {
            get => _successLabel;
            set
            {
                SetProperty(ref _successLabel, value);
                NotifyPropertyChanged(nameof(SuccessText));
            }
        }

        public bool SuccessVisible { get => _successVisible; set => SetProperty(ref _successVisible, value); }

        public bool SuccessEnabled => SuccessCount > 0;

        public string SuccessText => $"{SuccessLabel} : {SuccessCount}";

        private bool _inProgress;
        private int _inProgressCount;
        private string _inProgressLabel = "In Progress";
        private bool _inProgressVisible = true;

        public bool InProgress { get => _inProgress; set => SetProperty(ref _inProgress, value); }

        public int InProgressCount
        {
            get => _inProgressCount;
            set
            {
                SetProperty(ref _inProgressCount, value);
                NotifyPropertyChanged(nameof(InProgressEnabled));
                NotifyPropertyChanged(nameof(InProgressText));
            }
        }

        public string InProgressLabel
        {
            get => _inProgressLabel;
            set
            {
                SetProperty(ref _inProgressLabel, value);
                NotifyPropertyChanged(nameof(InProgressText));
            }
        }

        public bool InProgressVisible { get => _inProgressVisible; set => SetProperty(ref _inProgressVisible, value); }

        public bool InProgressEnabled => InProgressCount > 0;

        public string InProgressText => $"{InProgressLabel} : {InProgressCount}";

        private bool _error;
        private int _errorCount;
        private string _errorLabel = "Error";
        private bool _errorVisible = true;

        public bool Error { get => _error; set => SetProperty(ref _error, value); }

        public int ErrorCount
        {
            get => _errorCount;
            set
            {
                SetProperty(ref _errorCount, value);
                NotifyPropertyChanged(nameof(ErrorEnabled));
                NotifyPropertyChanged(nameof(ErrorText));
            }
        }

        public string ErrorLabel
        {
            get => _errorLabel;
            set
            {
                SetProperty(ref _errorLabel, value);
                NotifyPropertyChanged(nameof(ErrorText));
            }
        }

        public bool ErrorVisible { get => _errorVisible; set => SetProperty(ref _errorVisible, value); }

        public bool ErrorEnabled => ErrorCount > 0;

        public string ErrorText => $"{ErrorLabel} : {ErrorCount}";

        private bool _requirementsNotMet;
        private int _requirementsNotMetCount;
        private string _requirementsNotMetLabel = "Requirements Not Met";
        private bool _requirementsNotMetVisible = true;

        public bool RequirementsNotMet { get => _requirementsNotMet; set => SetProperty(ref _requirementsNotMet, value); }

        public int RequirementsNotMetCount
        {
            get => _requirementsNotMetCount;
            set
            {
                SetProperty(ref _requirementsNotMetCount, value);
                NotifyPropertyChanged(nameof(RequirementsNotMetEnabled));
                NotifyPropertyChanged(nameof(RequirementsNotMetText));
            }
        }

        public string RequirementsNotMetLabel
        {
            get => _requirementsNotMetLabel;
            set
            {
                SetProperty(ref _requirementsNotMetLabel, value);
                NotifyPropertyChanged(nameof(RequirementsNotMetText));
            }
        }

        public bool RequirementsNotMetVisible { get => _requirementsNotMetVisible; set => SetProperty(ref _requirementsNotMetVisible, value); }

        public bool RequirementsNotMetEnabled => RequirementsNotMetCount > 0;

        public string RequirementsNotMetText => $"{RequirementsNotMetLabel} : {RequirementsNotMetCount}";

        private bool _unknown;
        private int _unknownCount;
        private string _unknownLabel = "Unknown";
        private bool _unknownVisible = true;

        public bool Unknown { get => _unknown; set => SetProperty(ref _unknown, value); }

        public int UnknownCount
        {
            get => _unknownCount;
            set
            {
                SetProperty(ref _unknownCount, value);
                NotifyPropertyChanged(nameof(UnknownEnabled));
                NotifyPropertyChanged(nameof(UnknownText));
            }
        }

        public string UnknownLabel
        {
            get => _unknownLabel;
            set
            {
                SetProperty(ref _unknownLabel, value);
                NotifyPropertyChanged(nameof(UnknownText));
            }
        }

        public bool UnknownVisible { get => _unknownVisible; set => SetProperty(ref _unknownVisible, value); }

        public bool UnknownEnabled => UnknownCount > 0;

        public string UnknownText => $"{UnknownLabel} : {UnknownCount}";
    }
}
