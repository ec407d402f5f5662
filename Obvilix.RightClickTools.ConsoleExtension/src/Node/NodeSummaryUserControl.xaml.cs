using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;

namespace Obvilix.RightClickTools.ConsoleExtension.Node
{
    /// <summary>
    /// The frame of every Right Click Tools dashboard node: title with help link, the product banner (shown while the
    /// dashboard runs as a demo), a description or subtext (no permission), the snapshot button and the dashboard itself.
    /// </summary>
    public partial class NodeSummaryUserControl : UserControl, INotifyPropertyChanged
    {
        private string _title;
        private string _uri;
        private string _bannerTagline;
        private string _bannerValueStatement;
        private string _learnMoreUrl;
        private string _bannerButtonContent;
        private string _bannerButtonUrl;
        private Visibility _snapshotVisibility = Visibility.Hidden;
        private string _description;
        private FrameworkElement _control;
        private bool _controlEnabled;
        private string _subtext;
        private bool _showDescription;
        private bool _snapshotAllowed;
        private ICommand _snapshotCommand;

        public NodeSummaryUserControl()
        {
            InitializeComponent();
            Root.DataContext = this;
        }

        public string Title { get => _title; set => Set(ref _title, value); }

        public string Uri { get => _uri; set => Set(ref _uri, value); }

        public string BannerTagline { get => _bannerTagline; set => Set(ref _bannerTagline, value); }

        public string BannerValueStatement { get => _bannerValueStatement; set => Set(ref _bannerValueStatement, value); }

        public string LearnMoreUrl { get => _learnMoreUrl; set => Set(ref _learnMoreUrl, value); }

        public string BannerButtonContent { get => _bannerButtonContent; set => Set(ref _bannerButtonContent, value); }

        public string BannerButtonUrl { get => _bannerButtonUrl; set => Set(ref _bannerButtonUrl, value); }

        public string RequestQuoteUrl { get; set; }

        public string RequestFreeTrialUrl { get; set; }

        public Visibility SnapshotVisibility { get => _snapshotVisibility; set => Set(ref _snapshotVisibility, value); }

        public string Description { get => _description; set => Set(ref _description, value); }

        public FrameworkElement Control { get => _control; set { Set(ref _control, value); OnPropertyChanged(nameof(ShowBanner)); } }

        public bool ControlEnabled { get => _controlEnabled; set { Set(ref _controlEnabled, value); OnPropertyChanged(nameof(ShowBanner)); } }

        public string Subtext { get => _subtext; set => Set(ref _subtext, value); }

        public bool ShowDescription { get => _showDescription; set => Set(ref _showDescription, value); }

        public bool SnapshotAllowed { get => _snapshotAllowed; set => Set(ref _snapshotAllowed, value); }

        public ICommand SnapshotCommand { get => _snapshotCommand; set => Set(ref _snapshotCommand, value); }

        /// <summary>The banner shows while the dashboard is not running for real (demo or no permission).</summary>
        public bool ShowBanner => !ControlEnabled;

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            if (e.Uri != null)
                Process.Start(e.Uri.AbsoluteUri);
            e.Handled = true;
        }

        private void BannerButton_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(BannerButtonUrl))
                Process.Start(BannerButtonUrl);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            field = value;
            OnPropertyChanged(name);
        }

        private void OnPropertyChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
