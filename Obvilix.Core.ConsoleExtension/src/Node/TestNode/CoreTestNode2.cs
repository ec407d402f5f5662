/*
 * Test node that differs from the first in its banner text and in setting a banner button label
 * and target instead of quote and trial links.
 */
using System.Threading.Tasks;
using Microsoft.ConfigurationManagement.ManagementProvider;
using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Node.TestNode
{
    internal class CoreTestNode2 : IConsoleNode
    {
        /// <summary>
        /// Builds a new control on every call and returns it synchronously; the provider and site
        /// code are not used.
        /// </summary>
        public Task<FrameworkElement> GetView(string smsProvider, string siteCode) =>
            Task.FromResult<FrameworkElement>(new CoreTestNodeUserControl
            {
                BannerTagline = "Tagline 2",
                BannerValueStatement = "This is a value statement for Tagline 2.",
                LearnMoreUrl = "https://www.vendor.example/right-click-tools/",
                BannerButtonContent = "See Features",
                BannerButtonUrl = "https://www.vendor.example/right-click-tools/features/"
            });
    }
}
