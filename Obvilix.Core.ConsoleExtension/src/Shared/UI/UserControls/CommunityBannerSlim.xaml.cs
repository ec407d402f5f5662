/*
 * Shows a slim banner whose lead-in text and upgrade link come from two string dependency
 * properties, both empty by default. Unlike the larger banner, it loads its XAML in the
 * constructor and does no license lookup. Its only logic is the hyperlink handler, which starts a
 * process for the clicked URI.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.UserControls
{
    public partial class CommunityBannerSlim : UserControl
    {
        public static readonly DependencyProperty UpgradeToEnterpriseUrlProperty = DependencyProperty.Register(
            nameof(UpgradeToEnterpriseUrl), typeof(string), typeof(CommunityBannerSlim), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty PreLinkTextProperty = DependencyProperty.Register(
            nameof(PreLinkText), typeof(string), typeof(CommunityBannerSlim), new PropertyMetadata(string.Empty));

        public string PreLinkText
        {
            get { return (string)GetValue(PreLinkTextProperty); }
            set { SetValue(PreLinkTextProperty, value); }
        }

        public string UpgradeToEnterpriseUrl
        {
            get { return (string)GetValue(UpgradeToEnterpriseUrlProperty); }
            set { SetValue(UpgradeToEnterpriseUrlProperty, value); }
        }

        public CommunityBannerSlim()
        {
            InitializeComponent();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                Process.Start(e.Uri.ToString());
            }
            catch
            {
                // Empty to suppress errors when the URL cannot be opened
            }
        }
    }
}
