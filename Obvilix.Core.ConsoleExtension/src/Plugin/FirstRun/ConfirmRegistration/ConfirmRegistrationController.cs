/*
 * Runs the wizard step that turns an emailed confirmation code into an installed license. The
 * constructor builds the page and view model, binds the Confirm and Resend commands, and hides the
 * wizard's own navigation buttons, so only code can move the wizard on. confirm checks the code
 * locally and asks the license service at the stored URI for a license. It saves that license
 * through AppDataLicenseFileProvider, chains a SuccessController as Next and executes the wizard's
 * NextCommand. Both handlers turn vm.Enabled off during a call and back on in each failure path,
 * and confirm toggles the shared Start Over option.
 */
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.LicenseClient;
using Obvilix.Core.LicenseManager;
using Obvilix.Core.ConsoleExtension.Plugin.FirstRun.Success;
using Obvilix.WPF.Wizard;
using Obvilix.Windows.Input;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Plugin.FirstRun.ConfirmRegistration
{
    internal class ConfirmRegistrationController : WizardNodeControllerBase
    {
        private ConfirmRegistrationViewModel vm;
        private WizardControl _wizard;
        private string _uri;
        private FirstRunViewModel _firstRunViewModel;
        private FirstRunPlugin _firstRunPlugin;
        public ConfirmRegistrationController(WizardControl wizard, string emailAddress, string uri, FirstRunViewModel firstRunViewModel, FirstRunPlugin firstRunPlugin)
        {
            _firstRunViewModel = firstRunViewModel;
            _firstRunPlugin = firstRunPlugin;
            // Start Over is enabled on entering this step, so the user can leave registration
            // until a license is obtained.
            _firstRunViewModel.StartOverEnabled = true;
            _firstRunViewModel.StartOverVisibility = Visibility.Visible;
            Page = new ConfirmRegistrationPage();
            vm = new ConfirmRegistrationViewModel();
            Page.DataContext = vm;
            _wizard = wizard;
            vm.EmailAddress = emailAddress;
            _uri = uri;

            vm.Confirm = new Command(confirm, true);
            vm.Resend = new Command(resend, true);


            // All three navigation buttons are hidden, so the step advances only when confirm
            // succeeds and runs NextCommand itself.
            NextVisibility = Visibility.Hidden;
            PreviousVisibility = Visibility.Hidden;
            FinishVisibility = Visibility.Hidden;
        }

        private async void resend()
        {
            try
            {
                vm.Enabled = false;
                await new LicenseClient.LicenseClient(_uri).ResendConfirmationEmail(vm.EmailAddress);

                vm.ResponseText = "Successfully Sent Confirmation Email";
                vm.Enabled = true;
            }
            catch (AuthApiException apiException)
            {
                // The description of the first error in the service's response is what the user
                // sees.
                List<Error> errors = apiException.ApiResponse.Errors as List<Error>;
                var lastError = errors[0];
                vm.ResponseText = lastError.Description;
                vm.Enabled = true;
            }
            catch (Exception ex)
            {
                vm.ResponseText = "Error: " + ex.Message;
                vm.Enabled = true;
            }
        }

        private async void confirm()
        {
            // Input is disabled up front, so each early return below has to turn it back on.
            vm.Enabled = false;

            int number = 0;

            if (string.IsNullOrEmpty(vm.Code))
            {
                vm.ResponseText = "Please enter confirmation code from email";
                vm.Enabled = true;
                return;
            }

            if (string.IsNullOrEmpty(vm.EmailAddress))
            {
                vm.ResponseText = "Please enter account email address";
                vm.Enabled = true;
                return;
            }

            // Requires exactly six characters that parse as an int: "042917" passes, while
            // "12a456" or "12345" is rejected.
            if (vm.Code.Length != 6 || !int.TryParse(vm.Code, out number))
            {
                vm.ResponseText = "Code must be six numerical digits";
                vm.Enabled = true;
                return;
            }

            try
            {
                // Start Over is blocked while the request and save run and stays blocked after
                // success; both catch blocks turn it back on.
                _firstRunViewModel.StartOverEnabled = false;
                LicenseClient.LicenseClient client = new LicenseClient.LicenseClient(_uri);
                var license = await client.GetLicenseFromConfirmationCode(vm.EmailAddress, vm.Code);
                AppDataLicenseFileProvider provider = new AppDataLicenseFileProvider();
                await provider.SaveLicenseAsync(license);
                vm.ResponseText = "Licensing successful!";
                _firstRunPlugin.LicensingComplete = true;
                _firstRunViewModel.StartOverEnabled = false;

                // Setting the success step as Next before executing NextCommand makes the wizard
                // move there, with this controller as its Previous.
                var success = new SuccessController(_firstRunPlugin);
                Next = success;
                Next.Previous = this;
                _wizard.NextCommand.Execute(null);
            }
            catch (AuthApiException apiException)
            {
                _firstRunViewModel.StartOverEnabled = true;
                List<Error> errors = apiException.ApiResponse.Errors as List<Error>;
                var lastError = errors[0];
                vm.ResponseText = lastError.Description;
                vm.Enabled = true;
            }
            catch (Exception ex)
            {
                _firstRunViewModel.StartOverEnabled = true;
                vm.ResponseText = "Error: " + ex.Message;
                vm.Enabled = true;
            }
        }
    }
}
