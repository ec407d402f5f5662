using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin.FirstRun.ConfirmRegistration;
using Obvilix.Windows.Input;
using Obvilix.WPF.Wizard;

namespace Obvilix.Core.ConsoleExtension.Plugin.FirstRun.Register
{
    /// <summary>
    /// Licence wizard page: create a licensing account, then confirm it with the emailed code.
    /// </summary>
    internal class RegisterController : WizardNodeControllerBase
    {
        private readonly RegisterViewModel _vm;
        private readonly WizardControl _wizard;
        private readonly string _uri;
        private readonly FirstRunViewModel _firstRunViewModel;
        private readonly FirstRunPlugin _firstRunPlugin;
        private IWizardNodeController _next;

        public RegisterController(IObvilixClientFactory clientFactory, string smsProvider, string siteCode, WizardControl wizard, string uri,
            FirstRunViewModel firstRunViewModel, FirstRunPlugin firstRunPlugin)
        {
            _wizard = wizard;
            _uri = uri;
            _firstRunViewModel = firstRunViewModel;
            _firstRunPlugin = firstRunPlugin;
            _firstRunViewModel.StartOverEnabled = true;
            _firstRunViewModel.StartOverVisibility = Visibility.Visible;

            _vm = new RegisterViewModel();
            _vm.CreateAccount = new Command(CreateAccount, true);
            _vm.EnterCode = new Command(EnterCode, true);
            Page = new RegisterPage { DataContext = _vm };

            NextVisibility = Visibility.Hidden;
            PreviousVisibility = Visibility.Hidden;
            FinishVisibility = Visibility.Hidden;
        }

        public override IWizardNodeController Next
        {
            get => _next;
            set => _next = value;
        }

        private async void CreateAccount()
        {
            _vm.Message = string.Empty;
            if (string.IsNullOrWhiteSpace(_vm.EmailAddress) || _vm.Password == null)
            {
                _vm.Message = "Email address and password must not be blank";
                return;
            }

            try
            {
                _vm.Enabled = false;
                await new LicenseClient.LicenseClient(_uri).RegisterObvilixAccount(_vm.EmailAddress, ToUnsecureString(_vm.Password),
                    ToUnsecureString(_vm.Password2), _vm.Company, _vm.FirstName, _vm.LastName, DeviceCount(_vm.EndpointSelection), _vm.PhoneNumber ?? string.Empty);
                EnterCode();
            }
            catch (Exception ex)
            {
                _vm.Message = "Error: " + ex.Message;
            }
            finally
            {
                _vm.Enabled = true;
            }
        }

        private void EnterCode()
        {
            Next = new ConfirmRegistrationController(_wizard, _vm.EmailAddress, _uri, _firstRunViewModel, _firstRunPlugin);
            Next.Previous = this;
            _wizard.NextCommand.Execute(null);
        }

        /// <summary>
        /// The upper end of the endpoint range the user picked.
        /// </summary>
        private static int DeviceCount(RegisterViewModel.EndpointNumbers selection) => selection switch
        {
            RegisterViewModel.EndpointNumbers.OneThousandOrLess => 1000,
            RegisterViewModel.EndpointNumbers.OneThousandOneToFiveThousand => 5000,
            RegisterViewModel.EndpointNumbers.FiveThousandOneToTenThousand => 10000,
            RegisterViewModel.EndpointNumbers.TenThousandOneToFiftyThousand => 50000,
            _ => 50001,
        };

        private static string ToUnsecureString(SecureString secure)
        {
            if (secure == null)
                return null;

            var pointer = IntPtr.Zero;
            try
            {
                pointer = Marshal.SecureStringToGlobalAllocUnicode(secure);
                return Marshal.PtrToStringUni(pointer);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }
    }
}
