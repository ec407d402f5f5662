using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SendNotification
{
    public partial class SendNotificationWindow : Window
    {
        public SendNotificationWindow()
        {
            InitializeComponent();
        }

        public string NotificationTitleText => NotificationTitle.Text;

        public string NotificationMessageText => NotificationMessage.Text;

        private void Send_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(NotificationMessage.Text))
            {
                MessageBox.Show("Please enter a message", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            DialogResult = true;
        }
    }
}
