/*
 * Implements IProgressNotificationViewModel with fixed sample values: progress at 50 on a 0 to 100
 * scale, in progress, with the button shown. The button command runs an empty action. The
 * properties are plain auto-properties, so setting them calls nothing in ViewModelBase.
 */
using System;
using System.Windows.Input;
using Obvilix.Core.ConsoleExtension.Shared.UI.ProgressNotification;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.Fakes
{
    internal class FakeProgressNotificationViewModel : ViewModelBase, IProgressNotificationViewModel
    {
        public event EventHandler RequestClose;

        public int Minimum { get; set; }

        public ICommand ButtonCommand { get; set; } = new Command(() => { }, true);

        public string ButtonText { get; set; } = "Button Text";

        public bool InProgress { get; set; } = true;

        public int Maximum { get; set; } = 100;

        public string Message { get; set; } = "Message";

        public string ProgressText { get; set; } = "Progress Test";

        public int ProgressValue { get; set; } = 50;

        public bool ShowButton { get; set; } = true;

        public string Title { get; set; } = "Title";
    }
}
