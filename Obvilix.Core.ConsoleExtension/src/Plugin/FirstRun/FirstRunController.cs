using System;
using System.Collections.Generic;
using System.Security;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin.FirstRun.ConnectToRms;
using Obvilix.Core.ConsoleExtension.Plugin.FirstRun.NoInternet;
using Obvilix.Core.ConsoleExtension.Plugin.FirstRun.Register;
using Obvilix.Core.ConsoleExtension.Plugin.FirstRun.Success;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.LicenseManager;
using Obvilix.Windows.Input;
using Obvilix.WPF.Wizard;

namespace Obvilix.Core.ConsoleExtension.Plugin.FirstRun;

internal class FirstRunController : WizardNodeControllerBase
{
    private static string uri = "https://auth.licensing-vendor.example";
    private readonly Dictionary<string, WizardNodeControllerBase> Nodes = [];
    private readonly ILogger _logger;
    private FirstRunPageViewModel vm;
    private WizardControl _wizard;
    private readonly IObvilixClientFactory _clientFactory;
    private readonly string _smsProvider;
    private readonly string _siteCode;
    private InputParameters _parameters;
    private FirstRunViewModel _firstRunViewModel;
    private FirstRunPlugin _firstRunPlugin;
    private RmsHttpClient _rmsClient;
    private IWizardNodeController _next;

    public FirstRunController(IObvilixClientFactory clientFactory, WizardControl wizard, InputParameters parameters, FirstRunViewModel firstRunViewModel, FirstRunPlugin firstRunPlugin, RmsHttpClient rmsClient, ILogger logger)
    {
        _firstRunViewModel = firstRunViewModel;
        _firstRunPlugin = firstRunPlugin;
        _clientFactory = clientFactory;
        _wizard = wizard;
        _smsProvider = parameters.SiteServer;
        _siteCode = parameters.SiteCode;
        _rmsClient = rmsClient;
        _logger = logger;

        _parameters = parameters;

        Page = new LicenseWizardStartPage();
        vm = new FirstRunPageViewModel();
        Page.DataContext = vm;

        NextVisibility = System.Windows.Visibility.Hidden;
        PreviousVisibility = System.Windows.Visibility.Hidden;
        FinishVisibility = System.Windows.Visibility.Hidden;

        vm.Enabled = true;

        vm.Submit = new Command(submit, true);
        vm.Register = new Command(register, true);
        vm.ConnectToRms = new Command(connectToRms, true);
        vm.NoInternet = new Command(noInternet, true);
    }

    private void noInternet()
    {
        NoInternetController controller = new NoInternetController(_firstRunViewModel, _firstRunPlugin, _wizard, _logger);

        Next = controller;

        Next.Previous = this;

        _wizard.NextCommand.Execute(null);
    }

    private void connectToRms()
    {
        ConnectToRmsController controller = new ConnectToRmsController(_firstRunViewModel, _firstRunPlugin, _wizard, _rmsClient);

        Next = controller;

        Next.Previous = this;

        _wizard.NextCommand.Execute(null);
    }

    private void register()
    {
        RegisterController controller = new RegisterController(_clientFactory, _smsProvider, _siteCode, _wizard, uri, _firstRunViewModel, _firstRunPlugin);

        Next = controller;

        Next.Previous = this;

        _wizard.NextCommand.Execute(null);
    }

    private async void submit()
    {
        vm.Message = "";

        if (string.IsNullOrEmpty(vm.Username))
        {
            vm.Message = "Username must not be blank";
            return;
        }

        if (vm.Password == null)
        {
            vm.Message = "Password must not be blank";
            return;
        }

        try
        {
            vm.Enabled = false;

            var Username = vm.Username;
            var Password = vm.Password;

            Obvilix.Core.LicenseClient.LicenseClient client = new Obvilix.Core.LicenseClient.LicenseClient(uri);
            IEnumerable<LicenseManifest<ObvilixLicense>> licenses = await client.GetLicensesForAccount(Username, ConvertToUnsecureString(Password));

            AppDataLicenseFileProvider fileProvider = new AppDataLicenseFileProvider();
            await fileProvider.SaveLicenseAsync(licenses);

            _firstRunPlugin.LicensingComplete = true;
            SuccessController controller = new SuccessController(_firstRunPlugin);

            Next = controller;

            Next.Previous = this;

            _wizard.NextCommand.Execute(null);
        }
        catch (AuthApiException e)
        {
            var errors = e.ApiResponse.Errors as List<Error>;
            vm.Message = errors[0].Description;
            vm.Enabled = true;
        }
        catch (Exception ex)
        {
            vm.Message = "Error: " + ex.Message;
            vm.Enabled = true;
        }
    }

    private string ConvertToUnsecureString(SecureString securePassword)
    {
        if (securePassword == null)
            throw new ArgumentNullException("securePassword");

        IntPtr unmanagedString = IntPtr.Zero;
        try
        {
            unmanagedString = System.Runtime.InteropServices.Marshal.SecureStringToGlobalAllocUnicode(securePassword);
            return System.Runtime.InteropServices.Marshal.PtrToStringUni(unmanagedString);
        }
        finally
        {
            System.Runtime.InteropServices.Marshal.ZeroFreeGlobalAllocUnicode(unmanagedString);
        }
    }

    public override IWizardNodeController Next
    {
        get { return _next; }
        set { _next = value; }
    }
}
