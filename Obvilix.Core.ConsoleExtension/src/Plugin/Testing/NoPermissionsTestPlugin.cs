/*
 * Test plugin whose permission check always returns false; Execute only shows a message box, so
 * seeing that box means the plugin ran although it was denied.
 */
using System;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.ObvilixMessageBox;

namespace Obvilix.Core.ConsoleExtension.Plugin.Testing
{
    class NoPermissionsTestPlugin : IPlugin
    {
        private readonly IMessageBoxService _messageBox;

        public string DisplayName { get; } = "No Permissions";

        public static Guid Id { get; } = Guid.Parse("ae2f57c2-ddc5-4c12-8d0a-70ae2bbaa8aa");


        public NoPermissionsTestPlugin(IMessageBoxService messageBox)
        {
            _messageBox = messageBox;
        }

        public Task Execute(InputParameters parameters)
        {
            _messageBox.Show("If you got here then that means you dun broke our permission system.", "Welp, that's not good");

            return Task.CompletedTask;
        }

        public Task<bool> UserHasPermission()
        {
            // Denies every user, so Execute is reached only if this result is ignored.
            return Task.FromResult(false);
        }
    }
}
