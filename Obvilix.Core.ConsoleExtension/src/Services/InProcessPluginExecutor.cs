/*
 * Starts plugins inside the current process. Each public Start overload resolves a plugin instance
 * and its ID through the loader, then funnels into one private Start. For any plugin other than
 * the configure plugin, that method copies the site code and server from the inputs into the
 * shared ConfigMgrConnectionInfo singleton. It then returns silently if the base class's license
 * and permission check fails. Otherwise it records an analytics event, runs the plugin's Execute
 * on the UI dispatcher and awaits the task it returns, if any. Shutdown is empty.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Entry;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Plugin.Configure;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.Core.ConsoleExtension.Services
{
	/// <summary>
	/// Executes a plugin within the current process.
	/// </summary>
	public class InProcessPluginExecutor : PluginExecutorBase
	{
		public InProcessPluginExecutor(
			IPluginLoader loader,
			Analytics.IAnalyticsClient<InProcessPluginExecutor> analyticsClient,
			Microsoft.Extensions.Logging.ILogger<InProcessPluginExecutor> logger,
			IToolPermissionCache toolPermissionCache,
			Microsoft.Extensions.DependencyInjection.IServiceScopeFactory serviceScopeFactory,
			IErrorHandlingExecutor executor,
			IUiDispatcher uiDispatcher) : base(loader, analyticsClient, logger, toolPermissionCache, serviceScopeFactory, executor, uiDispatcher)
		{
		}

		public override void Shutdown()
		{
		}

		public override Task Start(Guid plugin, InputParameters inputs)
		{
			var pluginInstance = _loader.Get(plugin);
			return Start(pluginInstance.Plugin, pluginInstance.Id, inputs);
		}

		public override Task Start<T>(InputParameters inputs)
		{
			var plugin = _loader.Get<T>();

			return Start(plugin.Plugin, plugin.Id, inputs);
		}

		public override Task Start(Type plugin, InputParameters inputs)
		{
			// The type is checked before the loader lookup, so a non-plugin type fails with
			// ArgumentException naming the plugin parameter.
			if (!typeof(IPlugin).IsAssignableFrom(plugin))
			{
				throw new ArgumentException("Type must be IPlugin", nameof(plugin));
			}

			var pluginInstance = _loader.Get(plugin);

			return Start(pluginInstance.Plugin, pluginInstance.Id, inputs);
		}

		private async Task Start(IPlugin plugin, Guid pluginId, InputParameters inputs)
		{
			// Only the configure plugin skips both the connection-info update and the license and
			// permission check.
			if (!(plugin is ConfigurePlugin))
			{
				if (inputs != null)
				{
					// The connection info is written before the license check, so it changes even
					// if the plugin is then refused; null inputs leave the previous values in
					// place.
					ConfigMgrConnectionInfo.Instance.SiteCode   = inputs.SiteCode;
					ConfigMgrConnectionInfo.Instance.SmsProvider = inputs.SiteServer;
				}
				if (!await this.IsLicensedAndHasPermissions(plugin, pluginId, inputs))
				{
					return;
				}
			}

			_analyticsClient.TrackEvent("Start Process ConfigMgr Console", plugin.DisplayName, new Dictionary<string, string>());

			// Execute runs on the UI dispatcher. Its task is awaited here after the dispatcher
			// call returns, and a null task means there is nothing further to wait for.
			var started = await _uiDispatcher.InvokeAsync(() => plugin.Execute(inputs));
			if (started.Value != null) await started.Value;
		}
	}
}
