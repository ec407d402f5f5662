using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base;
using System.Collections.Generic;

namespace Obvilix.RightClickTools.Plugin.Content
{
	/// <summary>
	/// Package Content Status plugin for a package.
	/// </summary>
	public class PackageContentStatusPlugin : ContentStatusBasePlugin
	{
		/// <summary>
		/// Content Status plugin for a package.
		/// </summary>
		public PackageContentStatusPlugin( IObvilixClientFactory clientFactory, IPermissionService permissionService, IPluginExecutor pluginExecutor ) : base( clientFactory, permissionService, pluginExecutor )
		{
		}

		/// <summary>
		/// Identification of the plugin.
		/// </summary>
		public string Id => "8b8810d5-41dd-45fd-ac8f-3f4fc2e6edc3";

		/// <summary>
		/// Friendly name or identification of the plugin.
		/// Displayed in Right Click Tools console extension user interface.
		/// </summary>
		public override string DisplayName => "Content Status";

		/// <summary>
		/// Gets the content name from the provided dictionary.
		/// </summary>
		/// <param name="item">The provided dictionary.</param>
		/// <returns>The content name.</returns>
		public override string GetFeatureName( IDictionary<string, object> item )
		{
			return item.TryGetValue( "Name", out var result ) ? result.ToString() : string.Empty;
		}

		/// <summary>
		/// The type of distribution point content object to check.
		/// </summary>
		/// <param name="item">The provided dictionary.</param>
		/// <returns>The package type, with a standard package (0) mapped to the distribution point group ID (2).</returns>
		public override string GetFeatureType( IDictionary<string, object> item )
		{
			var result = item.TryGetValue( "PackageType", out var value ) ? value.ToString() : string.Empty;
			if ( result == "0" )
			{
				result = "2";
			}

			return result;
		}
	}
}
