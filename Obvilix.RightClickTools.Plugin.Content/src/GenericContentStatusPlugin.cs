using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvilix.RightClickTools.Plugin.Content
{
	/// <summary>
	/// Content Status plugin for Distribution Point and Distribution Point Group content.
	/// </summary>
	public class GenericContentStatusPlugin : ContentStatusBasePlugin
	{
		/// <summary>
		/// Content Status plugin for Distribution Point and Distribution Point Group content.
		/// </summary>
		public GenericContentStatusPlugin( IObvilixClientFactory clientFactory, IPermissionService permissionService, IPluginExecutor pluginExecutor ) : base( clientFactory, permissionService, pluginExecutor )
		{
		}

		/// <summary>
		/// Identification of the plugin.
		/// </summary>
		public string Id => "7fcc44c9-c32d-425c-b1cd-3fd2e7ff89c9";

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
		/// <exception cref="Exception">Thrown when no name is found.</exception>
		public override string GetFeatureName( IDictionary<string, object> item )
		{
			if ( item.TryGetValue( "SoftwareName", out var result ) )
			{
				return result?.ToString();
			};

			if ( item.TryGetValue( "ObjectName", out var objectName ) )
			{
				return objectName?.ToString();
			};

			throw new Exception( "Name not found" );
		}

		/// <summary>
		/// The type of distribution point content object to check.
		/// </summary>
		/// <param name="item">The provided dictionary.</param>
		/// <returns>The distribution point group ID (2) or DP content ID (19).</returns>
		public override string GetFeatureType( IDictionary<string, object> item )
		{
			var result = item.TryGetValue( "ObjectType", out var value ) ? value.ToString() : string.Empty;
			if ( result == "0" )
			{
				result = "2";
			}

			return result;
		}
	}
}
