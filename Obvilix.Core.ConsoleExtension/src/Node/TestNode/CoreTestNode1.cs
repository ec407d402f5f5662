/*
 * Test console node whose view is a CoreTestNodeUserControl filled with fixed banner text and
 * vendor links.
 */
using Microsoft.ConfigurationManagement.ManagementProvider;
using Microsoft.Extensions.Configuration;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using System.Windows;
using System.Threading.Tasks;
using Obvilix.Core.Common.Extensions;
using Obvilix.Core;

namespace Obvilix.Core.ConsoleExtension.Node.TestNode
{
    internal class CoreTestNode1 : IConsoleNode
    {


        /// <summary>
        /// Ignores smsProvider and siteCode and returns an already completed task, so awaiting
        /// callers never wait. Each call constructs a new WPF control, which has to happen on a
        /// thread able to create WPF elements.
        /// </summary>
        public Task<FrameworkElement> GetView(string smsProvider, string siteCode) =>
            Task.FromResult<FrameworkElement>(new CoreTestNodeUserControl
            {
                BannerTagline = "Tagline 1",
                BannerValueStatement = "Pull data directly from the ConfigMgr client, such as component, application and cache details. Many features are limited to one device in the Community Edition. Unlock the full capabilities by upgrading to Enterprise.",
                LearnMoreUrl = "https://vendor.example",
                RequestQuoteUrl = "https://www.vendor.example/enterprise?utm_source=laps&utm_medium=product&utm_campaign=laps",
                RequestFreeTrialUrl = "https://www.vendor.example/trial-request?utm_source=laps&utm_medium=product&utm_campaign=laps"
            });
    }
}
