using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.RightClickTools.Plugin.Content.TaskSequenceContent
{
    /// <summary>
    /// Fills the Task Sequence Content window: the content the task sequence references with its distribution
    /// status, the distribution points, and the task sequence's content on the distribution point selected.
    /// </summary>
    public class TS_ContentInfo_ViewModel
    {
        private readonly IPluginServiceProvider<TaskSequenceContentInfoPlugin> _serviceProvider;
        private readonly ILogger<TS_ContentInfo_ViewModel> _logger;
        private TS_ContentInfo _window;
        private string _packageId;
        private string _siteServer;
        private string _siteCode;

        public TS_ContentInfo_ViewModel(IPluginServiceProvider<TaskSequenceContentInfoPlugin> serviceProvider, ILogger<TS_ContentInfo_ViewModel> logger)
        {
            _serviceProvider = serviceProvider;
            _logger = logger;
        }

        /// <summary>
        /// The task sequence's content rows, one per referenced package and distribution point.
        /// </summary>
        public IList<TaskSequenceContentRow> Content { get; private set; } = new List<TaskSequenceContentRow>();

        /// <summary>
        /// Opens the window for a task sequence and loads its content.
        /// </summary>
        public async void TSContentInfo(string name, string packageId, string siteServer, string siteCode)
        {
            _packageId = packageId;
            _siteServer = siteServer;
            _siteCode = siteCode;

            _window = new TS_ContentInfo { Title = $"Task Sequence Content - {name}" };
            _window.BtnRefresh.Click += async (s, e) => await Refresh();
            _window.DataDPs.SelectionChanged += (s, e) => ShowContentOnDistributionPoint((_window.DataDPs.SelectedItem as DistributionPointRow)?.Name);
            _window.Show();

            await Refresh();
        }

        private async Task Refresh()
        {
            var client = _serviceProvider.ClientFactory.CreateClient();
            _window.progContentInTS.IsIndeterminate = true;
            _window.progDPs.IsIndeterminate = true;
            try
            {
                var content = await client.GetTaskSequenceContent(_siteServer, _siteCode, _packageId);
                Content = ToRows(content);
                _window.DataContent.ItemsSource = Content;
                _window.txtContentInTS.Text = $"{Content.Select(c => c.PackageID).Distinct().Count()} content items";

                var distributionPoints = await client.GetDistributionPoints(_siteServer, _siteCode);
                var rows = DistributionPointRows(distributionPoints, Content);
                _window.DataDPs.ItemsSource = rows;
                _window.textDPs.Text = $"{rows.Count} distribution points";

                try
                {
                    _window.DataDPGs.ItemsSource = (await client.GetDistributionPointGroups(_siteServer, _siteCode)).ToList();
                }
                catch (Exception e)
                {
                    _logger.LogWarning(e, "Reading distribution point groups failed");
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Reading task sequence content failed");
                MessageBox.Show(e.Message, "Task Sequence Content", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                _window.progContentInTS.IsIndeterminate = false;
                _window.progDPs.IsIndeterminate = false;
            }
        }

        private void ShowContentOnDistributionPoint(string distributionPoint)
        {
            _window.DataContentOnDP.ItemsSource = ContentOnDistributionPoint(Content, distributionPoint);
        }

        /// <summary>
        /// Flattens the plug-in's results into one row per package and distribution point.
        /// </summary>
        public static IList<TaskSequenceContentRow> ToRows(IEnumerable<TaskSequenceContentInformation> content)
        {
            return (content ?? Enumerable.Empty<TaskSequenceContentInformation>())
                .Select(c => new TaskSequenceContentRow
                {
                    PackageID = c.SMS_TaskSequencePackageReference?.ObjectID ?? c.SMS_DistributionDPStatus?.PackageID,
                    Name = c.SMS_TaskSequencePackageReference?.ObjectName,
                    DistributionPoint = c.SMS_DistributionDPStatus?.Name,
                    State = c.SMS_DistributionDPStatus?.MessageState?.ToString(),
                    LastUpdateDate = c.SMS_DistributionDPStatus?.LastUpdateDate
                })
                .ToList();
        }

        /// <summary>
        /// Each distribution point with how many of the task sequence's packages it holds.
        /// </summary>
        public static IList<DistributionPointRow> DistributionPointRows(IEnumerable<SMS_DistributionPointInfo> distributionPoints, IList<TaskSequenceContentRow> content)
        {
            var packages = content.Select(c => c.PackageID).Where(p => p != null).Distinct().Count();
            return (distributionPoints ?? Enumerable.Empty<SMS_DistributionPointInfo>())
                .Select(dp => new DistributionPointRow
                {
                    Name = dp.Name,
                    ContentCount = content.Where(c => string.Equals(c.DistributionPoint, dp.Name, StringComparison.OrdinalIgnoreCase)).Select(c => c.PackageID).Distinct().Count(),
                    TotalContent = packages
                })
                .ToList();
        }

        /// <summary>
        /// The task sequence's content rows on one distribution point.
        /// </summary>
        public static IList<TaskSequenceContentRow> ContentOnDistributionPoint(IEnumerable<TaskSequenceContentRow> content, string distributionPoint)
        {
            if (string.IsNullOrEmpty(distributionPoint))
            {
                return new List<TaskSequenceContentRow>();
            }

            return content.Where(c => string.Equals(c.DistributionPoint, distributionPoint, StringComparison.OrdinalIgnoreCase)).ToList();
        }
    }

    public class TaskSequenceContentRow
    {
        public string PackageID { get; set; }
        public string Name { get; set; }
        public string DistributionPoint { get; set; }
        public string State { get; set; }
        public DateTime? LastUpdateDate { get; set; }
    }

    public class DistributionPointRow
    {
        public string Name { get; set; }
        public int ContentCount { get; set; }
        public int TotalContent { get; set; }
    }
}
