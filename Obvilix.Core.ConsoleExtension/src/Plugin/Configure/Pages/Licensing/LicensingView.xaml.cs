using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.Licensing
{
    /// <summary>
    /// The licensing configuration page; DataContext is an <see cref="ILicensingViewModel"/>.
    /// </summary>
    public partial class LicensingView : UserControl
    {
        public LicensingView()
        {
            InitializeComponent();
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (DataContext is ILicensingViewModel viewModel && sender is PasswordBox passwordBox)
                viewModel.PasswordSecureString = passwordBox.SecurePassword;
        }
    }
}
