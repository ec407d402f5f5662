/*
 * Wraps a results window behind a view interface. Each property reads and writes straight through
 * to the view model the window exposes, so the view keeps no state of its own besides the window.
 * Callers fill in text, links and views, then call Show, which sets the banner's visibility from
 * the tagline at that moment.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Collections.ObjectModel;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView
{
    internal class TabbedResultsView : ITabbedResultsView, IWindow
    {
        /// <summary>
        /// Created once in the constructor and kept for the view's lifetime; every property and
        /// Show go through it.
        /// </summary>
        private readonly TabbedResultsWindow _window;

        public TabbedResultsView()
        {
            _window = new TabbedResultsWindow();
        }
        public string Tagline
        {
            get => ViewModel.Tagline;
            set => ViewModel.Tagline = value;
        }
        public string ValueStatement
        {
            get => ViewModel.ValueStatement;
            set => ViewModel.ValueStatement = value;
        }
        public string LearnMoreUrl
        {
            get => ViewModel.LearnMoreUrl;
            set => ViewModel.LearnMoreUrl = value;
        }
        public string RequestQuoteUrl
        {
            get => ViewModel.RequestQuoteUrl;
            set => ViewModel.RequestQuoteUrl = value;
        }
        public string RequestFreeTrialUrl
        {
            get => ViewModel.RequestFreeTrialUrl;
            set => ViewModel.RequestFreeTrialUrl = value;
        }
        public string Header
        {
            get => ViewModel.Header;
            set => ViewModel.Header = value;
        }
        public string Name
        {
            get => ViewModel.Name;
            set => ViewModel.Name = value;
        }
        public IExpandableView? SelectedView
        {
            get => ViewModel.SelectedItem;
            set => ViewModel.SelectedItem = value;
        }
        public string SiteCode
        {
            get => ViewModel.SiteCode;
            set => ViewModel.SiteCode = value;
        }
        public string SmsProvider
        {
            get => ViewModel.SmsProvider;
            set => ViewModel.SmsProvider = value;
        }
        public string Title
        {
            get => ViewModel.Title;
            set => ViewModel.Title = value;
        }
        public ObservableCollection<IExpandableView> Views => ViewModel.Views;

        /// <summary>
        /// Read from the window on each access rather than cached, so the view always uses whatever
        /// view model the window holds at that time.
        /// </summary>
        private ITabbedResultsViewModel ViewModel => _window.ViewModel;
        public Task Show()
        {
            // A null or empty tagline hides the banner. Tagline is checked only here, so setting
            // it after Show does not bring a collapsed banner back.
            if (string.IsNullOrEmpty(Tagline))
            {
                _window.Banner.Visibility = Visibility.Collapsed;
            }

            _window.Show();
            // The returned task is already complete and does not wait for the window to close.
            return Task.CompletedTask;
        }
    }
}
