using Obvilix.Core.ConsoleExtension.Shared.UI;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.LogOffSettings
{
    /// <summary>
    /// What the user is told before a session is logged off (SystemInformation.LogOffUserSession: PromptUser,
    /// AllowUserCancel, WaitForResponseTime, Message; the defaults are the action's own).
    /// </summary>
    public class LogOffSettingsViewModel : ViewModelBase
    {
        private bool _promptUser = true;
        private bool _allowUserCancel;
        private int _delay = 60;
        private string _message = "You will be logged off this device.";

        public LogOffSettingsViewModel(string title, string subtitle)
        {
            Title = title;
            Subtitle = subtitle;
        }

        public string Title { get; }

        public string Subtitle { get; }

        public bool PromptUser { get => _promptUser; set => SetProperty(ref _promptUser, value); }

        public bool AllowUserCancel { get => _allowUserCancel; set => SetProperty(ref _allowUserCancel, value); }

        public int Delay { get => _delay; set => SetProperty(ref _delay, value); }

        public string Message { get => _message; set => SetProperty(ref _message, value); }
    }
}
