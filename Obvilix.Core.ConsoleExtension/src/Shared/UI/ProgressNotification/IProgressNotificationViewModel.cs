using System;
using System.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.ProgressNotification
{
    /// <summary>
    /// State of the progress window: title, message, progress bar and its one button.
    /// </summary>
    public interface IProgressNotificationViewModel
    {
        event EventHandler RequestClose;

        int Minimum { get; set; }

        ICommand ButtonCommand { get; set; }

        string ButtonText { get; set; }

        bool InProgress { get; set; }

        int Maximum { get; set; }

        string Message { get; set; }

        string ProgressText { get; set; }

        int ProgressValue { get; set; }

        bool ShowButton { get; set; }

        string Title { get; set; }
    }
}
