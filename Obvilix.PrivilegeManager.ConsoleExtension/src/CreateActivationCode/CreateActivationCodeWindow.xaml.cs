/*
 * Lets a view model close this WPF window: once loaded, it subscribes to the view model's
 * CloseRequested event, whose handler closes the window.
 */
using System;
using System.Windows;

namespace Obvilix.PrivilegeManager.ConsoleExtension.Plugins.CreateActivationCode
{
    /// <summary>
    /// Interaction logic for CreateActivationCodeWindow.xaml
    /// </summary>
    public partial class CreateActivationCodeWindow : Window
    {
        public CreateActivationCodeWindow()
        {
            this.InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // When DataContext is null or another type, nothing subscribes, so the view model
            // cannot close the window.
            if (DataContext is CreateActivationCodeViewModel viewModel)
            {
                // The DataContext must be set before Loaded fires, or no subscription happens.
                viewModel.CloseRequested += this.CloseRequested;
            }
        }

        private void CloseRequested(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
