using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView
{
    /// <summary>
    /// The tabbed results window: one tab per <see cref="IExpandableView"/>; its view model comes from the host.
    /// </summary>
    internal partial class TabbedResultsWindow : Window
    {
        public TabbedResultsWindow()
        {
            InitializeComponent();
            DataContext = ViewModelLocator.TabbedResultsViewModel;
        }

        public ITabbedResultsViewModel ViewModel => DataContext as ITabbedResultsViewModel;

        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (ViewModel != null)
                await ViewModel.Init();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            if (e.Uri != null)
                Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }
    }
}
