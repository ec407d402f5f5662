using System;
using System.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.ProgressNotification
{
    internal class ProgressNotificationViewModel : ViewModelBase, IProgressNotificationViewModel
    {
        private ICommand _buttonCommand;
        private string _buttonText;
        private bool _inProgress;
        private int _maximum;
        private string _message;
        private int _minimum;
        private string _progressText;
        private int _progressValue;
        private bool _showButton;
        private string _title;

        public event EventHandler RequestClose;

        public ICommand ButtonCommand { get => _buttonCommand; set => SetProperty(ref _buttonCommand, value); }

        public string ButtonText { get => _buttonText; set => SetProperty(ref _buttonText, value); }

        public bool InProgress { get => _inProgress; set => SetProperty(ref _inProgress, value); }

        public int Maximum { get => _maximum; set => SetProperty(ref _maximum, value); }

        public string Message { get => _message; set => SetProperty(ref _message, value); }

        public int Minimum { get => _minimum; set => SetProperty(ref _minimum, value); }

        public string ProgressText { get => _progressText; set => SetProperty(ref _progressText, value); }

        public int ProgressValue { get => _progressValue; set => SetProperty(ref _progressValue, value); }

        public bool ShowButton { get => _showButton; set => SetProperty(ref _showButton, value); }

        public string Title { get => _title; set => SetProperty(ref _title, value); }

        public void Close() => RequestClose?.Invoke(this, EventArgs.Empty);
    }
}
