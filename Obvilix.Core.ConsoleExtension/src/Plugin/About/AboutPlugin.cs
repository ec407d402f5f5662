/*
 * Exposes an About entry as a plugin. Execute creates an AboutRCT window and calls Show on it, and
 * any exception is shown in an error message box instead of being rethrown. Access is granted to
 * every user.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.Core.ConsoleExtension.Plugin.About
{
    internal class AboutPlugin : IPlugin
    {
        public Guid Id => Guid.Parse("2a48049d-b7e2-40b3-b9d8-cad3bb434945");

        public string DisplayName => "About";

        public Task Execute(InputParameters parameters)
        {
            try
            {
                var w = new AboutRCT();
                w.Show();
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message, "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }

            // Execute returns a task that has already completed, whether or not showing the window
            // succeeded.
            return Task.FromResult(true);
        }

        public Task<bool> UserHasPermission()
        {
            return Task.FromResult(true);
        }
    }
}
