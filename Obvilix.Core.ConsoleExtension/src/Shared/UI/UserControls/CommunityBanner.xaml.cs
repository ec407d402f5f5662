/*
 * Shows a banner inviting unlicensed or trial users to request a quote or a free trial, and hides
 * itself when a full, non-trial license is found. Hosts set its text, links and behaviour through
 * dependency properties. When GetOwnLicenseInfo is true, OnInitialized gets the console license
 * status from the licensing service in the shared service provider. It then uses the UI dispatcher
 * to choose the button caption, trial expiry and icon width. The hyperlink and button handlers
 * open the chosen URL with Process.Start and swallow any failure.
 */
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Entry;
using Obvilix.Core.Licensing.DataStructures;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.UserControls
{
    /// <summary>
    /// Interaction logic for CommunityBanner.xaml
    /// </summary>
    public partial class CommunityBanner : UserControl
    {

        #region Dependency Properties

        /// <summary>
        /// When true, which is the default, OnInitialized queries the license status itself. When
        /// false, the lookup is skipped and the TrialInfoVisibility value the host set is applied
        /// to the trial grid as it is.
        /// </summary>
        public static readonly DependencyProperty GetOwnLicenseInfoProperty = DependencyProperty.Register(
            nameof(GetOwnLicenseInfo), typeof(bool), typeof(CommunityBanner), new PropertyMetadata(true));

        public static readonly DependencyProperty TaglineProperty = DependencyProperty.Register(
            nameof(Tagline), typeof(string), typeof(CommunityBanner), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ValueStatementProperty = DependencyProperty.Register(
            nameof(ValueStatement), typeof(string), typeof(CommunityBanner), new PropertyMetadata(string.Empty));

        /// <summary>
        /// The default of 50 matches the width OnInitialized uses when no trial expiry is shown. It
        /// becomes 70 when an expiry is shown.
        /// </summary>
        public static readonly DependencyProperty ObvilixIconWidthProperty = DependencyProperty.Register(
            nameof(ObvilixIconWidth), typeof(double), typeof(CommunityBanner), new PropertyMetadata(50d));

        public static readonly DependencyProperty LearnMoreUrlProperty = DependencyProperty.Register(
            nameof(LearnMoreUrl), typeof(string), typeof(CommunityBanner), new PropertyMetadata("https://www.vendor.example"));

        /// <summary>
        /// With this true, an active trial sets TrialExpiration, and an empty caption with no
        /// expiry becomes Request Free Trial. With it false, an empty caption becomes Request
        /// Quote.
        /// </summary>
        public static readonly DependencyProperty UseTrialStateProperty = DependencyProperty.Register(
            nameof(UseTrialState), typeof(bool), typeof(CommunityBanner), new PropertyMetadata(true));

        /// <summary>
        /// Copied onto the trial info grid at the end of OnInitialized. The license logic sets it
        /// according to whether TrialExpiration is null.
        /// </summary>
        public static readonly DependencyProperty TrialInfoVisibilityProperty = DependencyProperty.Register(
            nameof(TrialInfoVisibility), typeof(Visibility), typeof(CommunityBanner), new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Besides being displayed, the caption is read by the click handler. When CallToActionUrl
        /// is empty, the handler picks the quote or free-trial URL by looking for the substrings
        /// Quote and Free Trial.
        /// </summary>
        public static readonly DependencyProperty CallToActionButtonContentProperty = DependencyProperty.Register(
            nameof(CallToActionButtonContent), typeof(string), typeof(CommunityBanner), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty RequestQuoteUrlProperty = DependencyProperty.Register(
            nameof(RequestQuoteUrl), typeof(string), typeof(CommunityBanner), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty RequestFreeTrialUrlProperty = DependencyProperty.Register(
            nameof(RequestFreeTrialUrl), typeof(string), typeof(CommunityBanner), new PropertyMetadata(string.Empty));

        /// <summary>
        /// When non-empty, this URL overrides the caption-based choice between the quote and
        /// free-trial URLs.
        /// </summary>
        public static readonly DependencyProperty CallToActionUrlProperty = DependencyProperty.Register(
            nameof(CallToActionUrl), typeof(string), typeof(CommunityBanner), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Registered without metadata, so it starts as null. A non-null value set by the host also
        /// shows the trial panel.
        /// </summary>
        public static readonly DependencyProperty TrialExpirationProperty = DependencyProperty.Register(
            nameof(TrialExpiration), typeof(DateTime?), typeof(CommunityBanner));

        #endregion

        #region Properties

        public bool GetOwnLicenseInfo
        {
            get { return (bool)GetValue(GetOwnLicenseInfoProperty); }
            set { SetValue(GetOwnLicenseInfoProperty, value); }
        }

        public string Tagline
        {
            get { return (string)GetValue(TaglineProperty); }
            set { SetValue(TaglineProperty, value); }
        }

        public string ValueStatement
        {
            get { return (string)GetValue(ValueStatementProperty); }
            set { SetValue(ValueStatementProperty, value); }
        }

        public double ObvilixIconWidth
        {
            get { return (double)GetValue(ObvilixIconWidthProperty); }
            set { SetValue(ObvilixIconWidthProperty, value); }
        }

        public string LearnMoreUrl
        {
            get { return (string)GetValue(LearnMoreUrlProperty); }
            set { SetValue(LearnMoreUrlProperty, value); }
        }

        public bool UseTrialState
        {
            get { return (bool)GetValue(UseTrialStateProperty); }
            set { SetValue(UseTrialStateProperty, value); }
        }

        public Visibility TrialInfoVisibility
        {
            get { return (Visibility)GetValue(TrialInfoVisibilityProperty); }
            set { SetValue(TrialInfoVisibilityProperty, value); }
        }

        public string CallToActionButtonContent
        {
            get { return (string)GetValue(CallToActionButtonContentProperty); }
            set { SetValue(CallToActionButtonContentProperty, value); }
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

        public string CallToActionUrl
        {
            get { return (string)GetValue(CallToActionUrlProperty); }
            set { SetValue(CallToActionUrlProperty, value); }
        }

        public DateTime? TrialExpiration
        {
            get { return (DateTime?)GetValue(TrialExpirationProperty); }
            set { SetValue(TrialExpirationProperty, value); }
        }


        #endregion

        /// <summary>
        /// Empty, because the XAML is loaded in OnInitialized instead.
        /// </summary>
        public CommunityBanner()
        {

        }
        # region Override Methods

        protected override async void OnInitialized(EventArgs e)
        {
            // Loads the XAML before base.OnInitialized raises Initialized. TrialInfoGrid, which
            // the last step of this method uses, exists only after this call.
            InitializeComponent();
            base.OnInitialized(e);
            // The await hands control back to the caller, so the rest of the method, including the
            // final trial grid update, runs only after the license status arrives.
            if (GetOwnLicenseInfo)
            {
                // Get console license status from the licensing service
                var licenseStatus = await StaticEntryPoint.ServiceProvider
                    .GetRequiredService<ILicenseService>()
                    .GetLicenseStatus(LicenseType.RalriLorConsole);

                // Update UI on the UI thread
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // If the license is valid and not a trial, hide the banner
                    if (licenseStatus.IsLicensed == true && licenseStatus.IsTrial == false)
                    {
                        // A full license collapses the whole control. Returning leaves the trial
                        // fields untouched, but the final grid update still runs.
                        this.Visibility = Visibility.Collapsed;
                        return;
                    }
                    
                    // Update button content if not set or if in trial
                    if (licenseStatus.IsTrial == true || UseTrialState == false)
                    {
                        // A caption supplied by the host is kept, and only an empty or whitespace
                        // caption gets the default.
                        if (string.IsNullOrWhiteSpace(CallToActionButtonContent))
                        {
                            this.CallToActionButtonContent = "Request Quote";
                        }

                        // If trial is active, update expiration date
                        if (licenseStatus.IsTrial == true && UseTrialState == true)
                        {
                            // Days counts whole calendar days, and adding one keeps the expiry day
                            // itself. An expiry three days from today gives 3+1=4 and one today
                            // gives 0+1=1, so both set TrialExpiration. An expiry yesterday gives
                            // -1+1=0, which leaves TrialExpiration unset.
                            int daysRemaining = (licenseStatus.ExpirationDate.Date - DateTime.Today).Days;
                            daysRemaining += 1; // Remaining day is today
                            if (daysRemaining > 0)
                            {
                                TrialExpiration = licenseStatus.ExpirationDate.Date;
                            }
                        }
                    }

                    // TrialExpiration may also come from the host, so this check covers both
                    // sources.
                    if (TrialExpiration != null)
                    {
                        TrialInfoVisibility = Visibility.Visible;
                        ObvilixIconWidth = 70d;
                    }
                    else
                    {
                        TrialInfoVisibility = Visibility.Collapsed;
                        ObvilixIconWidth = 50d;
                        // Sets a caption only when none was set earlier, such as for an
                        // unlicensed, non-trial status with UseTrialState true. An expired trial
                        // already got Request Quote above.
                        if (UseTrialState == true && string.IsNullOrWhiteSpace(CallToActionButtonContent))
                        {
                            this.CallToActionButtonContent = "Request Free Trial";
                        }
                    }
                });
            }

            // Update visibility of trial info panel on UI thread
            Application.Current.Dispatcher.Invoke(() => { return TrialInfoGrid.Visibility = this.TrialInfoVisibility; });
        }
        # endregion

        # region Event Handlers
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                // Any exception from Process.Start is swallowed, so a failed launch leaves the
                // banner as it was.
                Process.Start(e.Uri.ToString());
            }
            catch
            {
            }
        }

        private void CallToActionButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A non-empty CallToActionUrl takes priority. Otherwise the caption decides, with
                // Quote tested before Free Trial, and a caption containing neither opens nothing.
                if (string.IsNullOrEmpty(CallToActionUrl))
                {
                    if (CallToActionButtonContent != null && CallToActionButtonContent.Contains("Quote"))
                    {
                        Process.Start(this.RequestQuoteUrl);
                    }
                    else if (CallToActionButtonContent != null && CallToActionButtonContent.Contains("Free Trial"))
                    {
                        Process.Start(this.RequestFreeTrialUrl);
                    }
                }
                else
                {
                    Process.Start(this.CallToActionUrl);
                }
            }
            catch
            {
            }
        }

        # endregion
    }
}
