/*
 * Drives the window for reading or regenerating the randomized local-account password on one
 * computer. When licensed, InitializeAsync loads the agent's accounts and selects the account
 * automatically if there is exactly one; the retrieve and regenerate commands then act on
 * SelectedAccount. Property setters raise change notifications for the dependent visibility and
 * Allow* flags. InitialGridVisible, GeneratedPasswordVisible and the info message switch the
 * window between the account picker, the revealed password and a notice or error. ControlsEnabled
 * is turned off while a request runs and back on afterwards.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using Obvilix.PrivilegeManager.ConsoleExtension.Services;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.Windows.Input;

namespace Obvilix.PrivilegeManager.ConsoleExtension.Plugins.RetrievePassword;

public class RetrievePasswordViewModel : PrivilegeManagerPluginViewModel
{
    public RetrievePasswordViewModel(IPrivilegeManagerPluginClient client, IClipboardService clipboard, ILogger<RetrievePasswordViewModel> logger, string computerName, bool isLicensed, bool retrievePermission, bool regeneratePermission) : base(client, clipboard, logger, computerName, isLicensed)
    {
        InitialGridVisible = true;
        RetrievePermission = retrievePermission;
        RegeneratePermission = regeneratePermission;
        // Must come after RetrievePermission is set, because the ControlsEnabled setter also
        // requires that permission.
        ControlsEnabled = isLicensed;
        CopyPasswordToClipboard = new Command(CopyPasswordToClipboardCommand);
        RegeneratePassword = new AsyncCommand(RegeneratePasswordCommand);
        RetrievePassword = new AsyncCommand(RetrievePasswordCommand);
    }

    public override async Task InitializeAsync()
    {
        if (!IsPmLicensed)
        {
            return;
        }
        // GetAccountsAsync is reached only through this check, so it runs only after
        // GetPmAgentAsync has returned true.
        if (await GetPmAgentAsync() == true)
        {
            await GetAccountsAsync();
        }        
    }

    private async Task GetAccountsAsync()
    {
        try
        {            
            
            Accounts = await _client.GetRandomizedPasswordAccountsAsync(Agent!.Id);
            // Assigning Accounts has already set InitialGridVisible from whether the list is
            // empty. Zero accounts then replaces the picker with a message, one account is
            // selected for the user, and two or more wait for the user to choose.
            switch (Accounts.Count)
            {
                //Show info text
                case 0:
                    SetInfoMessage(title: "No accounts found.", description: "Agent has no randomized password accounts configured.");
                    break;
                //Automatically select only account
                case 1:
                    SelectedAccount = Accounts[0];
                    break;
                default:
                    break;
            }        
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Unable to retrieve accounts. Error: {msg}", ex.Message);
            SetInfoMessage("Failed to get accounts.", ex.Message);
        }
    }

    public bool RetrievePermission { get; set; }
    public bool RegeneratePermission { get; set; }

    private List<RandomizedPasswordAccount> _accounts = new();
    private RandomizedPasswordAccount? _selectedAccount;
    private DateTime? _passwordLastGenerated;
    private string? _password;
    private bool _controlsEnabled = true;

    public ICommand CopyPasswordToClipboard { get; set; }
    private void CopyPasswordToClipboardCommand()
    {
        _clipboard.SetText(Password!);
    }

    public bool AllowRegenerate => ControlsEnabled && SelectedAccount != null && RegeneratePermission;
    public ICommand RegeneratePassword { get; set; }
    /// <summary>
    /// Only creates a regeneration request. The success message goes through SetInfoMessage, which
    /// also hides the password view and clears the shown timestamp.
    /// </summary>
    private async Task RegeneratePasswordCommand(object parameter)
    {
        if (SelectedAccount is null || !RegeneratePermission)
        {
            return;
        }
        try
        {
            // Setting this raises AllowRetrieve and AllowRegenerate, so both buttons turn off
            // until the finally block re-enables them.
            ControlsEnabled = false;        
            await _client.RegeneratePasswordAsync(Agent!.Id, SelectedAccount!.User.Id!.Value);
            SetInfoMessage("Password regeneration request succesfully created.", "Password will be regenerated when agent contacts Obvilix Agent Gateway.");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to regenerate password. Error: {msg}", ex.Message);
            SetInfoMessage("Failed to request password regeneration.", ex.Message);
        }
        finally
        {
            ControlsEnabled = true;
        }
    }

    public bool AllowRetrieve => ControlsEnabled && SelectedAccount != null && RetrievePermission;

    public ICommand RetrievePassword { get; set; }
    private async Task RetrievePasswordCommand(object parameter)
    {
        if (SelectedAccount is null || !RetrievePermission)
        {
            return;
        }

        try
        {
            ControlsEnabled = false;
            var response = await _client.RetrievePasswordAsync(Agent!.Id, SelectedAccount!.User.Id!.Value);
            Password = response.Value;
            // Writing the timestamp back onto the account keeps it when the user selects another
            // account and comes back, because the SelectedAccount setter reads LastGenerated.
            SelectedAccount!.LastGenerated = response.GeneratedUTC;
            PasswordLastGenerated = response.GeneratedUTC;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Unable to retrieve password. Error: {msg}", ex.Message);
            SetInfoMessage("Failed to retrieve password.", ex.Message);
        }
        finally
        {
            ControlsEnabled = true;
        }
    }
    /// <summary>
    /// Used for every notice and error. Besides the base message, it hides both the account grid
    /// and the password view and clears the timestamp, so earlier results are not left showing.
    /// </summary>
    protected override void SetInfoMessage(string title, string description)
    {
        base.SetInfoMessage(title, description);
        InitialGridVisible = false;
        InvokePropertyChanged(nameof(InitialGridVisible));
        GeneratedPasswordVisible = false;
        InvokePropertyChanged(nameof(GeneratedPasswordVisible));
        PasswordLastGenerated = null;
    }
    public RandomizedPasswordAccount? SelectedAccount
    {
        get => _selectedAccount;
        set
        {
            _selectedAccount = value;
            InvokePropertyChanged();
            InvokePropertyChanged(nameof(AllowRetrieve));
            // Switching accounts shows that account's own last-generated time, or clears it when
            // the selection becomes null.
            PasswordLastGenerated = value?.LastGenerated;
        }
    }

    public bool InitialGridVisible { get; private set; }
    public bool GeneratedPasswordVisible { get; private set; }

    public List<RandomizedPasswordAccount> Accounts
    {
        get => _accounts;
        set
        {
            _accounts = value;
            InvokePropertyChanged();
            // The account grid is shown only for a non-empty list.
            InitialGridVisible = _accounts.Any();
            InvokePropertyChanged(nameof(InitialGridVisible));
        }
    }

    public bool PasswordLastGeneratedVisible => PasswordLastGenerated.HasValue;
    public DateTime? PasswordLastGenerated
    {
        get => _passwordLastGenerated;
        set
        {
            _passwordLastGenerated = value;
            InvokePropertyChanged();
            InvokePropertyChanged(nameof(PasswordLastGeneratedVisible));
        }
    }

    public string? Password
    {
        get => _password;
        set
        {
            _password = value;
            InvokePropertyChanged();
            // A non-empty password swaps the account grid for the password view, and setting null
            // or an empty string swaps them back.
            GeneratedPasswordVisible = !string.IsNullOrEmpty(_password);
            InvokePropertyChanged(nameof(GeneratedPasswordVisible));
            InitialGridVisible = !GeneratedPasswordVisible;
            InvokePropertyChanged(nameof(InitialGridVisible));
        }
    }

    public bool ControlsEnabled 
    { 
        get => _controlsEnabled;
        set
        {
            // Stores the requested value only when licensed and holding retrieve permission. With
            // the license but without RetrievePermission, setting true still stores false, which
            // also keeps AllowRegenerate false.
            _controlsEnabled = value && IsPmLicensed && RetrievePermission;            
            InvokePropertyChanged();
            InvokePropertyChanged(nameof(AllowRetrieve));
            InvokePropertyChanged(nameof(AllowRegenerate));
        }
    }
}
