/*
 * Supplies the root view of the right-click tools console node. Each GetView call builds a new
 * RightClickToolsRootUserControl whose DataContext is a new RightClickToolsRootViewModel, given
 * the four services this node holds.
 */
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Node;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.RightClickToolsNode
{
    internal class RightClickToolsRootNode : IConsoleNode
	{
		private readonly IPluginExecutor _pluginExecutor;
		private readonly IObvilixClientFactory _clientFactory;
		private readonly IObvilixServerUrlProvider _clientSettings;
		private readonly ILicenseService _licenseService;

        /// <summary>
        /// The four services are only stored here and then handed to every view model that GetView
        /// creates, so all views share the same instances.
        /// </summary>
        public RightClickToolsRootNode(IPluginExecutor pluginExecutor, IObvilixClientFactory clientFactory, 
            IObvilixServerUrlProvider clientSettings, ILicenseService licenseService)
		{
            _pluginExecutor = pluginExecutor;
			_clientFactory = clientFactory;
			_clientSettings = clientSettings;
			_licenseService = licenseService;
		}

		/// <summary>
		/// Completes synchronously through Task.FromResult. Nothing is cached, so two calls give
		/// two separate controls and view models.
		/// </summary>
		public Task<FrameworkElement> GetView(string smsProvider, string siteCode)
		{
			return Task.FromResult<FrameworkElement>(new RightClickToolsRootUserControl() {DataContext = new RightClickToolsRootViewModel(_pluginExecutor, _clientFactory, _clientSettings, _licenseService)});
		}
	}
}
