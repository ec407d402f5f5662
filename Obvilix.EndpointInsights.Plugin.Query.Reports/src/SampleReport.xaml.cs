/*
 * Shows a sample report window: the constructor loads a named image into ReportImage and passes
 * the tagline, value statement and two links to the Banner control. Two click handlers each open a
 * fixed web address.
 */
namespace Obvilix.EndpointInsights.Plugin.Query.Reports
{
    using System.Diagnostics;
    using System.Windows;
    using Obvilix.Core.ConsoleExtension.Shared.UI.UserControls;

    public partial class SampleReport : Window
    {
        public SampleReport(string imageName, string tagline, string valueStatement, string learnMoreUrl, string requestQuoteUrl)
        {
            // Required to initialize variables
            this.InitializeComponent();
            // This must come after InitializeComponent, because ReportImage and Banner are only
            // assigned once the XAML has loaded.
            SelectImage(imageName);
            this.Banner.Tagline = tagline;
            this.Banner.ValueStatement = valueStatement;
            this.Banner.LearnMoreUrl = learnMoreUrl;
            this.Banner.CallToActionUrl = requestQuoteUrl;
        }

        private void SelectImage(string imageName)
        {
            System.Windows.Media.Imaging.BitmapImage bitmap = new System.Windows.Media.Imaging.BitmapImage();
            // UriSource has to be set between BeginInit and EndInit, so that the bitmap loads from
            // it when EndInit is called.
            bitmap.BeginInit();
            bitmap.UriSource = new System.Uri(imageName, System.UriKind.Relative);
            bitmap.EndInit();
            this.ReportImage.Source = bitmap;
        }

        private void Learn_More(object sender, RoutedEventArgs e)
        {
            // Process.Start passes a fixed address to the system to open, rather than using
            // Banner.LearnMoreUrl.
            Process.Start("https://www.vendor.example/endpoint-insights/features/?utm_source=eidash&utm_medium=adconsole&utm_campaign=eidash");
        }

        private void Request_Quote(object sender, RoutedEventArgs e)
        {
            // This also opens a fixed address and does not read Banner.CallToActionUrl.
            Process.Start("https://www.vendor.example/request-a-quote?utm_source=eisamplereport&utm_medium=product&utm_campaign=eisamplereport");
        }
    }
}
