/*
 * Runs the wizard step that connects the console to an Obvilix Management Server. testConnection
 * checks the server name and port, strips any scheme prefix and probes vm.ServerUri through the
 * injected RmsHttpClient, enabling Save only after a probe succeeds. saveAndClose stores the
 * address by running Obvilix.ConsoleExtension.exe elevated with a setrmsurl argument, then on a
 * zero exit code marks licensing complete and advances to a SuccessController. A failed save
 * leaves the step open with Start Over re-enabled.
 */
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin.FirstRun.Success;
using Obvilix.WPF.Wizard;
using Obvilix.Windows.Input;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Plugin.FirstRun.ConnectToRms
{
    internal class ConnectToRmsController : WizardNodeControllerBase
    {
        private ConnectToRmsViewModel vm;
        private FirstRunViewModel _firstRunViewModel;
        private FirstRunPlugin _firstRunPlugin;
        private WizardControl _wizard;

        private readonly RmsHttpClient _rmsClient;

        public ConnectToRmsController(FirstRunViewModel firstRunViewModel, FirstRunPlugin firstRunPlugin, WizardControl wizard,
            RmsHttpClient rmsClient)
        {
            _firstRunViewModel = firstRunViewModel;
            _firstRunPlugin = firstRunPlugin;
            _wizard = wizard;
            _rmsClient = rmsClient;
            _firstRunViewModel.StartOverEnabled = true;
            _firstRunViewModel.StartOverVisibility = Visibility.Visible;
            Page = new ConnectToRmsPage();
            vm = new ConnectToRmsViewModel();
            Page.DataContext = vm;

            vm.TestConnection = new Command(testConnection, true);
            vm.Save = new Command(saveAndClose, true);

            // The wizard's own buttons stay hidden, so the step is left only through saveAndClose.
            NextVisibility = Visibility.Hidden;
            PreviousVisibility = Visibility.Hidden;
            FinishVisibility = Visibility.Hidden;
        }

        private void saveAndClose()
        {
            vm.Enabled = false;

            try
            {
                var serverUri = (vm.ServerUri?.ToString() ?? string.Empty).Replace("\"", string.Empty).TrimEnd('\\');
                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    Arguments = "setrmsurl --serverurl \"" + serverUri + "\""
                };

                // CodeBase is a file URI, so its path is unescaped (for example %20 back to a
                // space) before the folder holding the helper executable is taken from it.
                string directory = Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().CodeBase).Path));
                startInfo.FileName = Path.Combine(directory, "Obvilix.ConsoleExtension.exe");
                // The runas verb asks Windows to start the helper elevated, which can bring up a
                // consent prompt.
                startInfo.Verb = "runas";
                using (Process p = Process.Start(startInfo))
                {
                    // Waits up to 30000 ms; a helper that is still running then, or that exits
                    // with a non-zero code, is reported through the catch block below.
                    if (!p.WaitForExit(30000))
                    {
                        throw new TimeoutException("Timed out trying to save the server address.");
                    }

                    if (p.ExitCode != 0)
                    {
                        throw new InvalidOperationException("The server address could not be stored (exit code " + p.ExitCode + ").");
                    }
                }

                _firstRunViewModel.StartOverEnabled = false;
                _firstRunPlugin.LicensingComplete = true;
                vm.ResponseText = "Obvilix Management Server Connection Successfully Established.";
                var success = new SuccessController(_firstRunPlugin);
                Next = success;
                Next.Previous = this;
                _wizard.NextCommand.Execute(null);
            }
            catch (Exception ex)
            {
                _firstRunViewModel.StartOverEnabled = true;
                vm.ResponseText = "Unable to save Obvilix Management Server Uri. " + ex.Message;
                vm.Enabled = true;
            }
        }

        private async void testConnection()
        {
            // Save is turned off at the start of each test and turned back on only after a probe
            // succeeds.
            vm.Enabled = false;
            vm.SaveCloseEnabled = false;
            try
            {
                if (string.IsNullOrEmpty(vm.ServerName))
                {
                    vm.ResponseText = "Server name is blank. Please enter a valid server name and try again.";
                    return;
                }

                if (string.IsNullOrEmpty(vm.ServerPort))
                {
                    vm.ResponseText = "Server port is blank. Please enter a valid server port and try again.";
                    return;
                }
                if (vm.ServerName.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    vm.ServerName = vm.ServerName.Substring(8);
                }
                else if (vm.ServerName.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
                {
                    vm.ServerName = vm.ServerName.Substring(7);
                }
                vm.ResponseText = "Testing connection.";
                await _rmsClient.Test(vm.ServerUri);
                vm.ResponseText = "Sucessfully verified Obvilix Management Server connection. Please click Save at any time to complete.";
                vm.SaveCloseEnabled = true;
            }
            catch (Exception ex)
            {
                vm.ResponseText = "Unable to verify connection to Obvilix Management Server. Please verify connection details, server permissions, and try again. Error: " + ex.Message;
                vm.SaveCloseEnabled = false;
            }
            finally
            {
                // Runs on every exit, including the early returns for blank fields, so the form
                // does not stay locked after a test.
                vm.Enabled = true;
            }
        }
    }
}
