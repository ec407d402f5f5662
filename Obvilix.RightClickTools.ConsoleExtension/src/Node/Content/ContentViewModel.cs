using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.Content
{
    /// <summary>
    /// Content Distribution Monitor: the distribution state of every package on every distribution point
    /// (ConfigMgrServer.GetAllDistributedContent).
    /// </summary>
    public class ContentViewModel
    {
        private readonly string _smsProvider;
        private readonly string _siteCode;
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPluginExecutor _pluginExecutor;
        private readonly ILogger<ContentViewModel> _logger;
        private readonly IWindowService _windowService;

        public ContentViewModel(string smsProvider, string siteCode, IObvilixClientFactory clientFactory, IPluginExecutor pluginExecutor,
            ILogger<ContentViewModel> logger, IWindowService windowService)
        {
            _smsProvider = smsProvider;
            _siteCode = siteCode;
            _clientFactory = clientFactory;
            _pluginExecutor = pluginExecutor;
            _logger = logger;
            _windowService = windowService;

            if (!string.IsNullOrEmpty(smsProvider))
                _ = Load();
        }

        public ObservableCollection<ContentItem> Items { get; } = new ObservableCollection<ContentItem>();

        public ObservableCollection<Error> Errors { get; } = new ObservableCollection<Error>();

        public async Task Load()
        {
            try
            {
                var client = _clientFactory.CreateClient();
                var content = await client.RunActionWithMultipleResults<DpContentInfo>("ConfigMgrServer", "GetAllDistributedContent",
                    new List<Dictionary<string, object>>
                    {
                        new Dictionary<string, object> { ["SmsProvider"] = _smsProvider, ["SiteCode"] = _siteCode }
                    },
                    errorAction: failure => Dispatch(() => Errors.Add(new Error { ErrorMessage = failure.ErrorMessage, ErrorUrl = failure.ErrorUrl })));

                var items = content.Select(ToItem).ToList();
                Dispatch(() =>
                {
                    Items.Clear();
                    foreach (var item in items)
                        Items.Add(item);
                });
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Loading distributed content");
                Dispatch(() => Errors.Add(new Error { ErrorMessage = ex.Message }));
            }
        }

        internal static ContentItem ToItem(DpContentInfo info)
        {
            return new ContentItem
            {
                Dp = info.DistributionPoint,
                PackageID = info.PackageID,
                SoftwareName = info.Name,
                ObjectTypeID = info.ObjectType.HasValue ? (ObjectContentTypeID?)info.ObjectType.Value : null,
                SourceVersion = info.SourceVersion,
                SourceSize = info.SourceSize ?? 0,
                LastUpdateDate = info.LastCopied,
                MessageState = ToState(info.State)
            };
        }

        /// <summary>
        /// SMS_PackageStatusDistPointsSummarizer states: 0 installed, 1/2/7/8 in progress (install/retry/pending),
        /// 3/4/5/6 failed or removing.
        /// </summary>
        internal static ContentItem.DistributionState? ToState(uint? state)
        {
            switch (state)
            {
                case null:
                    return null;
                case 0:
                    return ContentItem.DistributionState.Success;
                case 1:
                case 2:
                case 7:
                case 8:
                    return ContentItem.DistributionState.InProgress;
                default:
                    return ContentItem.DistributionState.Error;
            }
        }

        public void RunDemo()
        {
            var now = DateTime.Now;
            Items.Clear();
            Items.Add(new ContentItem { Dp = "DP01.demo.local", PackageID = "DEM00001", SoftwareName = "Office 365", SourceVersion = 3, SourceSize = 2048000, LastUpdateDate = now.AddDays(-2), MessageState = ContentItem.DistributionState.Success });
            Items.Add(new ContentItem { Dp = "DP02.demo.local", PackageID = "DEM00001", SoftwareName = "Office 365", SourceVersion = 3, SourceSize = 2048000, LastUpdateDate = now.AddHours(-3), MessageState = ContentItem.DistributionState.InProgress });
            Items.Add(new ContentItem { Dp = "DP03.demo.local", PackageID = "DEM00002", SoftwareName = "Windows 11 Upgrade", SourceVersion = 1, SourceSize = 4096000, LastUpdateDate = now.AddDays(-7), MessageState = ContentItem.DistributionState.Error });
        }

        private static void Dispatch(Action action)
        {
            if (Application.Current?.Dispatcher != null)
                Application.Current.Dispatcher.Invoke(action);
            else
                action();
        }
    }
}
