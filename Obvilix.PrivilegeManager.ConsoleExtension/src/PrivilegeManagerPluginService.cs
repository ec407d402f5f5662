/*
 * Builds and shows the Privilege Manager windows for a single computer. Each
 * Create...ViewModelAsync call queries the user's permissions under the "PrivilegeManager" area
 * and checks the Privilege Manager license. It then gives the view model a fresh plugin client and
 * awaits its InitializeAsync before returning, so the initial loading is finished by then. The
 * Show...Window methods bind that view model as the window's DataContext, so callers create the
 * view model first and pass it in.
 */
#nullable enable

using System;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.PrivilegeManager.ConsoleExtension.Plugins.RetrievePassword;
using Obvilix.PrivilegeManager.ConsoleExtension.Services;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Shared.Functions.Services;
using Obvilix.PrivilegeManager.Shared.Services;
using Obvilix.PrivilegeManager.Shared.Services.Validation;

namespace Obvilix.PrivilegeManager.ConsoleExtension.Plugins;

internal class PrivilegeManagerPluginService : IPrivilegeManagerPluginService
{
    private readonly IValidationService _validationService;
    private readonly ILicenseService _licenseService;
    private readonly IPluginServiceProvider _serviceProvider;
    private readonly IClipboardService _clipboard;
    private readonly IEnvironment _env;
    private readonly ILoggerFactory _loggerFactory;
    public PrivilegeManagerPluginService(IPluginServiceProvider serviceProvider,
        ILicenseService licenseService,
        IClipboardService clipboard,
        ILoggerFactory loggerFactory,
        IValidationService validationService,
        IEnvironment environment)
    {
        _serviceProvider = serviceProvider;
        _licenseService = licenseService;
        _clipboard = clipboard;
        _validationService = validationService;
        _env = environment;
        _loggerFactory = loggerFactory;
    }

    /// <summary>
    /// Asks the console permission service about one named permission within the "PrivilegeManager"
    /// area.
    /// </summary>
    private async Task<bool> UserHasPermission(string permission)
    {
        return await _serviceProvider.PermissionService.UserHasPermission("PrivilegeManager", permission);
    }

    /// <summary>
    /// Creates a new client for each view model, wrapping a client from the console's factory
    /// together with the environment.
    /// </summary>
    private IPrivilegeManagerPluginClient CreatePmPluginClient()
    {
        return new PrivilegeManagerPluginClient(_serviceProvider.ClientFactory.CreateClient(), _env);
    }

    private async Task<bool> IsPmLicensed()
    {
        return await _licenseService.IsLicensed(LicenseType.PrivilegeManager);
    }
    /// <summary>
    /// Retrieve and regenerate rights are checked separately, as ReadRetrievedPassword and
    /// UpdateRetrievedPassword, and passed through so the view model can enable each action on its
    /// own.
    /// </summary>
    public async Task<IPrivilegeManagerPluginViewModel> CreateRetrievePasswordViewModelAsync(ConfigMgrObject computer)
    {
        var retrievePermission = await UserHasPermission("ReadRetrievedPassword");
        var regeneratePermission = await UserHasPermission("UpdateRetrievedPassword");
        var logger = _loggerFactory.CreateLogger<RetrievePasswordViewModel>();
        var vm = new RetrievePasswordViewModel(CreatePmPluginClient(),
                                               _clipboard,
                                               logger,
                                               computerName: computer.Name,
                                               isLicensed: await IsPmLicensed(),
                                               retrievePermission,
                                               regeneratePermission);
        await vm.InitializeAsync();

        return vm;
    }
    public async Task<IPrivilegeManagerPluginViewModel> CreateActivationCodeViewModelAsync(ConfigMgrObject computer)
    {
        var createCodePermission = await UserHasPermission("CreateActivationCode");
        // The view model gets one combined flag that is true only when the user has both
        // CreateActivationCode and ReadAgentClientSettings. The non-short-circuit & still awaits
        // the second check even when the first is false.
        bool permission = createCodePermission & await UserHasPermission("ReadAgentClientSettings");
        var logger = _loggerFactory.CreateLogger<CreateActivationCode.CreateActivationCodeViewModel>();
        var vm = new CreateActivationCode.CreateActivationCodeViewModel(CreatePmPluginClient(),
                                          _clipboard,
                                          _validationService,
                                          _env,
                                          logger,
                                          computerName: computer.Name,
                                          isLicensed: await IsPmLicensed(),
                                          permission);
        await vm.InitializeAsync();

        return vm;
    }

    public void ShowRetrievePasswordWindow(IPrivilegeManagerPluginViewModel viewModel)
    {
        var window = new RetrievePasswordWindow() { DataContext = viewModel };
        // Show opens the window without blocking, so several windows can be open at once when
        // multiple computers are selected.
        window.Show();
    }
    public void ShowCreateActivationCodeWindow(IPrivilegeManagerPluginViewModel viewModel)
    {
        var window = new CreateActivationCode.CreateActivationCodeWindow() { DataContext = viewModel };
        window.Show();
    }
}
