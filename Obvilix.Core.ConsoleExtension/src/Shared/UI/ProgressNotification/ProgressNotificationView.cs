using System;
using System.ComponentModel;
using System.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.ProgressNotification
{
    /// <summary>
    /// <see cref="IProgressNotificationView"/> over a <see cref="ProgressNotificationWindow"/> and its view model.
    /// </summary>
    internal class ProgressNotificationView : IProgressNotificationView
    {
        private readonly ProgressNotificationWindow _window;
        private readonly IProgressNotificationViewModel _viewModel;

        public ProgressNotificationView(IProgressNotificationViewModel viewModel)
        {
            _viewModel = viewModel;
            _window = new ProgressNotificationWindow { DataContext = viewModel };
            _viewModel.RequestClose += (s, e) => Close();
        }

        public event EventHandler RequestClose
        {
            add => _viewModel.RequestClose += value;
            remove => _viewModel.RequestClose -= value;
        }

        public event CancelEventHandler Closing
        {
            add => _window.Closing += value;
            remove => _window.Closing -= value;
        }

        public int Minimum { get => _viewModel.Minimum; set => _viewModel.Minimum = value; }

        public ICommand ButtonCommand { get => _viewModel.ButtonCommand; set => _viewModel.ButtonCommand = value; }

        public string ButtonText { get => _viewModel.ButtonText; set => _viewModel.ButtonText = value; }

        public bool InProgress { get => _viewModel.InProgress; set => _viewModel.InProgress = value; }

        public int Maximum { get => _viewModel.Maximum; set => _viewModel.Maximum = value; }

        public string Message { get => _viewModel.Message; set => _viewModel.Message = value; }

        public string ProgressText { get => _viewModel.ProgressText; set => _viewModel.ProgressText = value; }

        public int ProgressValue { get => _viewModel.ProgressValue; set => _viewModel.ProgressValue = value; }

        public bool ShowButton { get => _viewModel.ShowButton; set => _viewModel.ShowButton = value; }

        public string Title { get => _viewModel.Title; set => _viewModel.Title = value; }

        public void Show() => _window.Dispatcher.Invoke(() => _window.Show());

        public void Close() => _window.Dispatcher.Invoke(() => _window.Close());
    }
}
