/*
 * Opens the MoreInfoLink value of each input parameter set through the operating system, then
 * shuts down the plugin executor. The permission check names a local action, not a server action.
 */
using System.Diagnostics;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.Plugin.CMUpdatesAndServicing.ViewReleaseNotes
{
    public class ViewReleaseNotesPlugin : IPlugin
    {
        private readonly IPermissionService _permissionService;
        private readonly IPluginExecutor _pluginExecutor;

        public ViewReleaseNotesPlugin(IPermissionService permissionService, IPluginExecutor pluginExecutor)
        {
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
        }

        public string DisplayName => "View Release Notes";

        public string Id => "91a893d4-211f-4512-8ce7-35abe3702f1c";

        public Task Execute(InputParameters parameters)
        {
            foreach (var param in parameters.Parameters)
            {
                // Passing a single string lets the operating system open it with its default
                // handler. For example, a web address opens in the default browser.
                Process.Start(param["MoreInfoLink"].ToString());
            }
            // Runs once after every link has been started, not once per link.
            _pluginExecutor.Shutdown();
            return Task.CompletedTask;
        }

        public Task<bool> UserHasPermission()
        {
            return _permissionService.UserHasPermission("LocalActions", "ViewReleaseNotes");
        }
    }
}
