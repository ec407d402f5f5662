#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using Obvilix.PrivilegeManager.ConsoleExtension.Services;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Dto.Enums;
using Obvilix.PrivilegeManager.Shared.Functions.Services;
using Obvilix.PrivilegeManager.Shared.Services.Validation;
using Obvilix.Windows.Input;

namespace Obvilix.PrivilegeManager.ConsoleExtension.Plugins.CreateActivationCode;

/// <summary>
/// Generate Activation Code: the console user picks one of the device's managed accounts and a validity time, says
/// why, and the server issues a code the user at the device types at logon. The console user is the requester.
/// </summary>
public class CreateActivationCodeViewModel : PrivilegeManagerPluginViewModel
{
    private readonly IValidationService _validationService;
    private readonly IEnvironment _environment;

    private List<TemporaryAccount> _accounts = new();
    private TemporaryAccount? _selectedAccount;
    private ValidityTimes _selectedValidityTime = ValidityTimes.SingleUse;
    private string? _reason;
    private string? _code;
    private bool _controlsEnabled;

    public CreateActivationCodeViewModel(IPrivilegeManagerPluginClient client, IClipboardService clipboard, IValidationService validationService,
        IEnvironment environment, ILogger<CreateActivationCodeViewModel> logger, string computerName, bool isLicensed, bool permission)
        : base(client, clipboard, logger, computerName, isLicensed)
    {
        _validationService = validationService;
        _environment = environment;
        Permission = permission;
        ControlsEnabled = true;
        CreateCode = new AsyncCommand(CreateCodeCommand);
        CopyCodeToClipboard = new Command(() => _clipboard.SetText(Code!));
    }

    public bool Permission { get; }

    public ClientSettings? ClientSettings { get; private set; }

    public override async Task InitializeAsync()
    {
        if (!IsPmLicensed)
        {
            return;
        }

        if (!Permission)
        {
            SetInfoMessage("Permission required.", "Creating activation codes needs the CreateActivationCode and ReadAgentClientSettings permissions.");
            return;
        }

        if (await GetPmAgentAsync() != true)
        {
            return;
        }

        try
        {
            ClientSettings = await _client.GetClientSettingsAsync(Agent!.Id);
            Accounts = await _client.GetTemporaryAccountsAsync(Agent!.Id);
            if (Accounts.Count == 0)
            {
                SetInfoMessage("No accounts found.", "Agent has no managed accounts configured.");
            }
            else if (Accounts.Count == 1)
            {
                SelectedAccount = Accounts[0];
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Unable to read the agent's settings. Error: {msg}", ex.Message);
            SetInfoMessage("Failed to get accounts.", ex.Message);
        }
    }

    public List<TemporaryAccount> Accounts
    {
        get => _accounts;
        private set => SetProperty(ref _accounts, value);
    }

    public TemporaryAccount? SelectedAccount
    {
        get => _selectedAccount;
        set
        {
            SetProperty(ref _selectedAccount, value);
            InvokePropertyChanged(nameof(AllowCreate));
        }
    }

    public IEnumerable<ValidityTimes> ValidityTimeOptions => Enum.GetValues(typeof(ValidityTimes)).Cast<ValidityTimes>().Where(v => v != Dto.Enums.ValidityTimes.Undefined);

    public ValidityTimes SelectedValidityTime
    {
        get => _selectedValidityTime;
        set => SetProperty(ref _selectedValidityTime, value);
    }

    public string? Reason
    {
        get => _reason;
        set => SetProperty(ref _reason, value);
    }

    public string? Code
    {
        get => _code;
        private set
        {
            SetProperty(ref _code, value);
            InvokePropertyChanged(nameof(CodeVisible));
        }
    }

    public bool CodeVisible => !string.IsNullOrEmpty(Code);

    public bool ControlsEnabled
    {
        get => _controlsEnabled;
        set
        {
            _controlsEnabled = value && IsPmLicensed && Permission;
            InvokePropertyChanged();
            InvokePropertyChanged(nameof(AllowCreate));
        }
    }

    public bool AllowCreate => ControlsEnabled && SelectedAccount != null;

    public ICommand CreateCode { get; }

    public ICommand CopyCodeToClipboard { get; }

    internal async Task CreateCodeCommand(object? parameter)
    {
        if (SelectedAccount is null || !AllowCreate)
        {
            return;
        }

        if (!_validationService.ValidateReason(Reason!, out var error))
        {
            SetInfoMessage("A reason is required.", error);
            return;
        }

        try
        {
            ControlsEnabled = false;
            var response = await _client.CreateActivationCodeAsync(Agent!.Id, new Dto.Payloads.ActivationCode
            {
                ComputerName = SelectedAccount.ComputerName ?? ComputerName,
                ComputerDomain = SelectedAccount.ComputerDomain,
                DeviceID = SelectedAccount.DeviceId,
                TemporaryAccountName = SelectedAccount.LoginName,
                UserName = _environment.UserName,
                UserDomain = _environment.UserDomainName,
                ValidityTime = SelectedValidityTime,
                Reason = Reason!.Trim()
            });

            if (string.IsNullOrEmpty(response?.Code))
            {
                SetInfoMessage("Failed to create activation code.", response?.Message ?? "The server gave no code.");
                return;
            }

            Code = response!.Code;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to create activation code. Error: {msg}", ex.Message);
            SetInfoMessage("Failed to create activation code.", ex.Message);
        }
        finally
        {
            ControlsEnabled = true;
        }
    }
}
