using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.Common;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.ConsoleExtension.Node.RalriLorNode
{
    /// <summary>
    /// The root "Obvilix Software" console node: edition, licence and update information.
    /// </summary>
    internal class RalriLorRootNode : IConsoleNode
    {
        private readonly IPluginExecutor _pluginExecutor;
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IObvilixServerUrlProvider _urlProvider;
        private readonly IVersionProvider _versionProvider;

        public RalriLorRootNode(IPluginExecutor pluginExecutor, IObvilixClientFactory clientFactory, IObvilixServerUrlProvider urlProvider, IVersionProvider versionProvider)
        {
            _pluginExecutor = pluginExecutor;
            _clientFactory = clientFactory;
            _urlProvider = urlProvider;
            _versionProvider = versionProvider;
        }

        public Task<FrameworkElement> GetView(string smsProvider, string siteCode) =>
            Task.FromResult<FrameworkElement>(new ObvilixRootUserControl
            {
                DataContext = new ObvilixRootViewModel(_pluginExecutor, _clientFactory, _urlProvider, _versionProvider)
            });
    }
}
