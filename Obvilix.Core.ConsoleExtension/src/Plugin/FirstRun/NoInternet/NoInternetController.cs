/*
 * Runs the offline wizard step that installs a license from a file the user picks. browseAsync
 * opens a file dialog and reads the chosen file through a LicenseManager backed by
 * CustomLicenseFileProvider, asking for ObvilixRCT licenses. When at least one license is found,
 * it saves them through AppDataLicenseFileProvider. It then updates the page on the UI thread and
 * executes the wizard's NextCommand, attaching a SuccessController as Next only when a license was
 * found.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Obvilix.Core.Common.RateLimiting;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin.FirstRun.Success;
using Obvilix.Core.LicenseActivation;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.LicenseManager;
using Obvilix.WPF.Wizard;
using Obvilix.Windows.Input;
using System;
using System.Linq;
using System.Net.Http;
using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Plugin.FirstRun.NoInternet
{
    internal class NoInternetController : WizardNodeControllerBase
    {
        private NoInternetViewModel vm;
        private FirstRunViewModel _firstRunViewModel;
        private FirstRunPlugin _firstRunPlugin;
        private WizardControl _wizard;
        private readonly Microsoft.Extensions.Logging.ILogger _logger;

        public NoInternetController( FirstRunViewModel firstRunViewModel, FirstRunPlugin firstRunPlugin, WizardControl wizard, Microsoft.Extensions.Logging.ILogger logger)
        {
            _firstRunViewModel = firstRunViewModel;
            _firstRunPlugin = firstRunPlugin;
            _wizard = wizard;
            _logger = logger;
            _firstRunViewModel.StartOverEnabled = true;
            _firstRunViewModel.StartOverVisibility = Visibility.Visible;
            Page = new NoInternetPage();
            vm = new NoInternetViewModel();
            Page.DataContext = vm;
            vm.Browse = new Command(browseAsync, true);
            NextVisibility = Visibility.Hidden;
            PreviousVisibility = Visibility.Hidden;
            FinishVisibility = Visibility.Hidden;
        }

        private async void browseAsync()
        {
            var dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            // One filter entry admits both .license2 and .zip files, and with Multiselect off,
            // FileName holds the single chosen path.
            dialog.Filter = "Obvilix License Files (*.license2, *.zip) | *.license2;*.zip";
            // ShowDialog returns a nullable bool; a cancelled dialog gives false or null, and both
            // are treated as no selection.
            if (dialog.ShowDialog().GetValueOrDefault())
            {
                var path = dialog.FileName;
                var lm = new LicenseManager.LicenseManager(new CustomLicenseFileProvider(path), _logger, null);
                var validLicense = false;
                string resultMessage = "";
                vm.LicenseBarText = path;
                // UI state changes go through the dispatcher so that they run on the UI thread;
                // Executing and Enabled mark the load as in progress.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    vm.Executing = true;
                    vm.Enabled = false;
                });
                try
                {
                    var licenses = await lm.GetLicensesAsync(ApplicationGUIDs.ObvilixRCT);
                    // Any non-empty result counts as valid, and every returned license is passed
                    // on to be saved.
                    validLicense = licenses.Any();
                    if (validLicense)
                    {
                        resultMessage = "License successfully installed.";
                        validLicense = true;
                        await lm.SaveLicenseAsync(licenses, new AppDataLicenseFileProvider());
                    }
                    else
                    {
                        resultMessage = "Error: No valid licenses found.";
                        validLicense = false;
                    }
                }
                catch (Exception ex)
                {
                    resultMessage = "Error: " + ex.Message;
                    validLicense = false;
                }
                Application.Current.Dispatcher.Invoke(() =>
                {
                    vm.Message = resultMessage;
                    vm.Executing = false;
                    vm.Enabled = true;
                    _firstRunViewModel.StartOverEnabled = false;
                    _firstRunPlugin.LicensingComplete = true;
                    // Only when a license was found is the success step set as Next, with this
                    // controller as its Previous, before NextCommand runs.
                    if (validLicense)
                    {
                        var success = new SuccessController(_firstRunPlugin);
                        Next = success;
                        Next.Previous = this;
                    }
                    _wizard.NextCommand.Execute(null);
                });
            }
        }
    }
}
