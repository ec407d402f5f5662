/*
 * Dialog that tells the user an update is available and lets them either open its link or dismiss
 * it. The constructor sets the view model as DataContext before InitializeComponent, so XAML
 * bindings resolve against it on load. LearnMore first tries the URL through the shell, then
 * through a fixed browser path, and shows an error box if both fail.
 */
using Obvilix.Core.ConsoleExtension.Common;
using System.Diagnostics;
using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.UpdateWindow
{
    internal partial class UpdateWindow : Window
    {
        public UpdateWindow(UpdatedProducts products, string releaseNotes, string url)
        {
            DataContext = new UpdateWindow_ViewModel(products, releaseNotes, url);
            InitializeComponent();
        }

        private void Later_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void LearnMore_Click(object sender, RoutedEventArgs e)
        {
            var model = DataContext as UpdateWindow_ViewModel;
            // Nothing happens when the DataContext is not this view model, or when the URL is null
            // or empty.
            if (string.IsNullOrEmpty(model?.UpdateUrl))
            {
                return;
            }

            try
            {
                Process.Start(model.UpdateUrl);
            }
            catch
            {
                // Fallback for when the shell cannot open the URL directly.
                try
                {
                    Process.Start(@"C:\Program Files\Internet Explorer\iexplore.exe", model.UpdateUrl);
                }
                catch
                {
                    MessageBox.Show("Failed to launch update URL: " + model.UpdateUrl, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }
    }
}
