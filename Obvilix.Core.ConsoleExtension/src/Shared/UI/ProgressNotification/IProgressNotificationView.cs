using System.ComponentModel;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.ProgressNotification
{
    /// <summary>
    /// A progress window handed out by the window service.
    /// </summary>
    public interface IProgressNotificationView : IProgressNotificationViewModel, IWindow
    {
        event CancelEventHandler Closing;

        void Show();

        void Close();
    }
}
