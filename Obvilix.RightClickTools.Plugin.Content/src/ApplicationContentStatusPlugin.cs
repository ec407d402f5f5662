using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using System.Collections.Generic;

namespace Obvilix.RightClickTools.Plugin.Content
{
	/// <summary>
	/// Content Status plugin for an application.
	/// </summary>
	public class ApplicationContentStatusPlugin : ContentStatusBasePlugin
	{
		/// <summary>
		/// Content Status plugin for an application.
		/// </summary>
		public ApplicationContentStatusPlugin( IObvilixClientFactory clientFactory, IPermissionService permissionService, IPluginExecutor pluginExecutor ) : base( clientFactory, permissionService, pluginExecutor )
		{
		}

		/// <summary>
		/// Identification of the plugin.
		/// </summary>
		public string Id => "a1292f54-7286-42b1-aab9-3340fedcdeca";

		/// <summary>
		/// Friendly name or identification of the plugin.
		/// Displayed in Right Click Tools console extension user interface.
		/// </summary>
		public override string DisplayName => "Content Status";

		/// <summary>
		/// Gets the application name from the provided dictionary.
		/// </summary>
		/// <param name="item">The provided dictionary.</param>
		/// <returns>The application's display name.</returns>
		public override string GetFeatureName( IDictionary<string, object> item )
		{
			return item.TryGetValue( "LocalizedDisplayName", out var result ) ? result?.ToString() : string.Empty;
		}

		/// <summary>
		/// The type of distribution point content object to check.
		/// </summary>
		/// <param name="item">The provided dictionary.</param>
		/// <returns>The application content type (512).</returns>
		public override string GetFeatureType( IDictionary<string, object> item )
		{
			return ( (uint)ContentType.Application ).ToString();
		}
	}
}
