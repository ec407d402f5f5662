/*
 * Code-behind for a WPF control that exposes banner text and link URLs as dependency properties
 * for XAML to set or bind. It also passes the call-to-action button's content and URL straight
 * through to the Banner element, and copies the data grid's selection into a view model. The view
 * model is whatever DataContext implements ICoreTestNodeViewModel. Each selection change rebuilds
 * the view model's SelectedItems list and then raises one change notification for it.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Node.TestNode
{
    /// <summary>
    /// Interaction logic for CoreTestNodeUserControl.xaml
    /// </summary>
    public partial class CoreTestNodeUserControl : UserControl
    {
        #region Banner DependencyProperties

        /// <summary>
        /// Registered without metadata, so the value defaults to null and no change callback runs;
        /// the other banner string properties below follow the same pattern.
        /// </summary>
        public static DependencyProperty BannerTaglineProperty =
            DependencyProperty.Register(
                nameof(BannerTagline),
                typeof(string),
                typeof(CoreTestNodeUserControl));

        public static DependencyProperty BannerValueStatementProperty =
            DependencyProperty.Register(
                nameof(BannerValueStatement),
                typeof(string),
                typeof(CoreTestNodeUserControl));

        public static DependencyProperty LearnMoreUrlProperty =
            DependencyProperty.Register(
                nameof(LearnMoreUrl),
                typeof(string),
                typeof(CoreTestNodeUserControl));

        public static DependencyProperty RequestQuoteUrlProperty =
            DependencyProperty.Register(
                nameof(RequestQuoteUrl),
                typeof(string),
                typeof(CoreTestNodeUserControl));

        public static DependencyProperty RequestFreeTrialUrlProperty =
            DependencyProperty.Register(
                nameof(RequestFreeTrialUrl),
                typeof(string),
                typeof(CoreTestNodeUserControl));

        // Not directly connected to the Banner, but here for Banner button look and feel.
        public static DependencyProperty BannerButtonUrlProperty =
            DependencyProperty.Register(
                nameof(BannerButtonUrl),
                typeof(string),
                typeof(CoreTestNodeUserControl));
        #endregion

        #region Banner

        public string BannerTagline
        {
            get { return (string)GetValue(BannerTaglineProperty); }
            set { SetValue(BannerTaglineProperty, value); }
        }

        public string BannerValueStatement
        {
            get { return (string)GetValue(BannerValueStatementProperty); }
            set { SetValue(BannerValueStatementProperty, value); }
        }

        public string LearnMoreUrl
        {
            get { return (string)GetValue(LearnMoreUrlProperty); }
            set { SetValue(LearnMoreUrlProperty, value); }
        }

        public string RequestQuoteUrl
        {
            get { return (string)GetValue(RequestQuoteUrlProperty); }
            set { SetValue(RequestQuoteUrlProperty, value); }
        }

        public string RequestFreeTrialUrl
        {
            get { return (string)GetValue(RequestFreeTrialUrlProperty); }
            set { SetValue(RequestFreeTrialUrlProperty, value); }
        }

        /// <summary>
        /// Not backed by a dependency property: it reads and writes Banner directly, so it returns
        /// null and ignores assignments while Banner is null.
        /// </summary>
        public string BannerButtonContent
        {
            get { return Banner?.CallToActionButtonContent; }
            set
            {
                if (Banner != null)
                {
                    Banner.CallToActionButtonContent = value;
                }
            }
        }


        /// <summary>
        /// Like BannerButtonContent, this goes straight to Banner and never reads or writes
        /// BannerButtonUrlProperty.
        /// </summary>
        public string BannerButtonUrl
        {
            get { return Banner?.CallToActionUrl; }
            set
            {
                if (Banner != null)
                {
                    Banner.CallToActionUrl = value;
                }
            }
        }

        #endregion
        public CoreTestNodeUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Re-evaluated on every access, and null when DataContext is unset or does not implement
        /// ICoreTestNodeViewModel.
        /// </summary>
        public ICoreTestNodeViewModel ViewModel => DataContext as ICoreTestNodeViewModel;

        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Without a compatible view model there is nowhere to record the selection, so the
            // change is ignored.
            if (ViewModel == null)
            {
                return;
            }

            // Clearing and re-adding mirrors the grid's whole current selection instead of
            // applying the added and removed items carried in e.
            ViewModel.SelectedItems.Clear();
            // OfType drops any selected items that are not TestConfigMgrObject, so the view
            // model's list holds only that type.
            foreach (var item in ConfigMgrDataGrid.SelectedItems.OfType<TestConfigMgrObject>())
            {
                ViewModel.SelectedItems.Add(item);
            }

            // A single notification after the rebuild tells listeners that SelectedItems changed
            // as a whole.
            ViewModel.NotifyPropertyChanged(nameof(ICoreTestNodeViewModel.SelectedItems));
        }
    }
}
