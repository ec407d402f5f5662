/*
 * Controls the wizard's last page. It hides the standard Next, Previous and Finish buttons and
 * offers instead a Finish command that hands control back to FirstRunPlugin.Complete.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Obvilix.WPF.Wizard;
using Microsoft.Extensions.Logging;
using Microsoft.ConfigurationManagement.ManagementProvider;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugin.FirstRun.Success
{
    class SuccessController : WizardNodeControllerBase
    {
        private SuccessViewModel vm;
        private FirstRunPlugin _firstRunPlugin;

        public SuccessController(FirstRunPlugin firstRunPlugin)
        {
            Page = new SuccessPage();

            vm = new SuccessViewModel();
            Page.DataContext = vm;

            _firstRunPlugin = firstRunPlugin;

            // Finish is reached through the page's view model, because the wizard's own Finish
            // button is hidden below.
            vm.Finish = new Command(close, true);

            NextVisibility = Visibility.Hidden;
            PreviousVisibility = Visibility.Hidden;
            FinishVisibility = Visibility.Hidden;
        }

        /// <summary>
        /// Returns void so it fits the Command callback. Complete waits for any follow-on plugin
        /// launch and then closes the wizard window.
        /// </summary>
        private async void close()
        {
            await _firstRunPlugin.Complete();
        }
    }

    public class SuccessViewModel
    {
        public Command Finish { get; set; }

    }
}
