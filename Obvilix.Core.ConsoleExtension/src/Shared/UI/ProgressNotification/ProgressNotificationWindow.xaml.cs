using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.ProgressNotification
{
    /// <summary>
    /// The progress window; its DataContext is an <see cref="IProgressNotificationViewModel"/>.
    /// </summary>
    public partial class ProgressNotificationWindow : Window
    {
        public ProgressNotificationWindow()
        {
            InitializeComponent();
        }
    }
}
