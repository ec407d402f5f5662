using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugin.FirstRun
{
    /// <summary>
    /// First page of the licence wizard; DataContext is a <see cref="FirstRunPageViewModel"/>.
    /// </summary>
    public partial class LicenseWizardStartPage : Page
    {
        public LicenseWizardStartPage()
        {
            InitializeComponent();
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (DataContext is FirstRunPageViewModel viewModel && sender is PasswordBox passwordBox)
                viewModel.Password = passwordBox.SecurePassword;
        }
    }
}
