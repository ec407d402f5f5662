/*
 * Test node whose view is a CoreTestNodeUserControl with every banner property left at its
 * default; both arguments are ignored.
 */
using Microsoft.ConfigurationManagement.ManagementProvider;
using System.Windows;
using System.Threading.Tasks;

namespace Obvilix.Core.ConsoleExtension.Node.TestNode
{
    internal class CoreTestNode3 : IConsoleNode
    {
        public Task<FrameworkElement> GetView(string smsProvider, string siteCode) =>
            Task.FromResult<FrameworkElement>(new CoreTestNodeUserControl());
    }
}
