using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Content.DistributionPointContent
{
    /// <summary>
    /// Fills the Distribution Point Content window: every piece of content on one distribution point and the
    /// count of content per state.
    /// </summary>
    public class DP_ContentInfo_ViewModel
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly ILogger<DP_ContentInfo_ViewModel> _logger;

        public DP_ContentInfo_ViewModel(IObvilixClientFactory clientFactory, ILogger<DP_ContentInfo_ViewModel> logger)
        {
            _clientFactory = clientFactory;
            _logger = logger;
        }

        /// <summary>
        /// Opens the window for a distribution point and loads its content.
        /// </summary>
        public async void DPContentInfo(string distributionPoint, string siteServer, string siteCode)
        {
            var window = new DP_ContentInfo();
            window.txtDPName.Text = distributionPoint;
            window.Show();

            try
            {
                var content = (await _clientFactory.CreateClient().GetDistributionPointContent(siteServer, siteCode, distributionPoint))?.ToList() ?? new List<DpContentInfo>();
                var summary = Summarize(content);
                window.dataContent.ItemsSource = content;
                window.txtTotalContent.Text = summary.Total.ToString();
                window.txtInProgress.Text = summary.InProgress.ToString();
                window.txtSuccessful.Text = summary.Successful.ToString();
                window.txtErrors.Text = summary.Errors.ToString();
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Reading distribution point content failed");
                MessageBox.Show(e.Message, "Distribution Point Content", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Counts content by its distribution state (SMS_PackageStatusDistPointsSummarizer: 0 installed,
        /// 1 install pending, 2 install retrying, 3 install failed, 4 removal pending, 5 removal retrying,
        /// 6 removal failed, 7 content updating, 8 content monitoring).
        /// </summary>
        public static (int Total, int InProgress, int Successful, int Errors) Summarize(IList<DpContentInfo> content)
        {
            var successful = content.Count(c => c.State == 0);
            var errors = content.Count(c => c.State == 3 || c.State == 6);
            var inProgress = content.Count(c => c.State.HasValue && c.State != 0 && c.State != 3 && c.State != 6);
            return (content.Count, inProgress, successful, errors);
        }
    }
}
