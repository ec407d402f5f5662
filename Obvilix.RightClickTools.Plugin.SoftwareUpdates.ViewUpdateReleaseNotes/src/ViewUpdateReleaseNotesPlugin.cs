/*
 * Opens the informative web page of each selected software update in the default handler, but only
 * when the link is an absolute http or https URL, then shuts the plugin executor down. Whether the
 * menu item is allowed is asked separately through the permission service.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.Plugin.SoftwareUpdates.ViewUpdateReleaseNotes
{
    /// <summary>
    /// Context Menu Plugin to show release notes for an SUP
    /// </summary>
    public class ViewUpdateReleaseNotesPlugin : IPlugin
    {
        private readonly IPluginExecutor _pluginExecutor;
        private readonly IPermissionService _permissionService;

        /// <summary>
        /// Constructor of plugin
        /// </summary>
        /// <param name="pluginExecutor"></param>
        /// <param name="permissionService"></param>
        public ViewUpdateReleaseNotesPlugin(IPluginExecutor pluginExecutor
                                          , IPermissionService permissionService)
        {
            _pluginExecutor = pluginExecutor;
            _permissionService = permissionService;
        }

        public string DisplayName => "View Update Release Notes";

        public string Id => "7784bdd0-015b-444e-bb46-bf6cd1e45c18";

        public Task Execute(InputParameters parameters)
        {
            //Parameters can contain multiple updates so we need to lopp through them all
            foreach (var parameter in parameters.Parameters)
            {
                // A null column value gives a null url, and Uri.TryCreate then returns false, so
                // that row is skipped.
                var url = parameter["LocalizedInformativeURL"]?.ToString();
                // A relative or non-web link, such as a file: URI, never reaches Process.Start.
                if (Uri.TryCreate(url, UriKind.Absolute, out var uri)
                    && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                {
                    Process.Start(url);
                }
            }
            // Runs once after the loop, even when no page was opened.
            _pluginExecutor.Shutdown();
            return Task.CompletedTask;
        }

        public Task<bool> UserHasPermission()
        {
            return _permissionService.UserHasPermission("LocalActions", "ViewReleaseNotes");
        }
    }
}
