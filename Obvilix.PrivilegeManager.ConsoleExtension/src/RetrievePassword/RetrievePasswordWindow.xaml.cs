/*
 * Code-behind for the retrieve-password window. When the window loads, it subscribes to its view
 * model's CloseRequested event so that the view model's Close command closes this window.
 */
using System;
using System.Windows;

namespace Obvilix.PrivilegeManager.ConsoleExtension.Plugins.RetrievePassword
{
    /// <summary>
    /// Interaction logic for RetrievePasswordWindow.xaml
    /// </summary>
    public partial class RetrievePasswordWindow : Window
    {
        public RetrievePasswordWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The subscription is skipped when DataContext is not a RetrievePasswordViewModel by
            // load time. In that case, the Close command has no effect on this window.
            var dataContext = this.DataContext as RetrievePasswordViewModel;
            if (dataContext != null)
            {
                dataContext.CloseRequested += CloseRequested;
            }
        }

        private void CloseRequested(object sender, EventArgs e)
        {
            Close();
        }
    }
}
