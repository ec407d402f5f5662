/*
 * Keeps the machine's local user accounts in line with the agent settings and lists them for
 * reporting. UpdateUsers finds each configured user by SID (a '*' wildcard is allowed) or by login
 * name. It creates missing accounts, resets passwords when the user's password-type actions allow
 * it, and collects the passwords it applied. GetLocalUserReport then attaches those passwords to a
 * listing of every local User entry. Names of the form MACHINE\name are reduced to the bare name
 * before lookup or creation.
 */
using Obvilix.Odyssey.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Shared;
using Obvilix.PrivilegeManager.Shared.ActiveDirectory;
using Obvilix.PrivilegeManager.Shared.Functions;
using Obvilix.PrivilegeManager.Shared.Functions.Services;

namespace Obvilix.PrivilegeManager.Agent
{
  public interface ILocalUsers : ILocalUsersAndGroups
  {
    string GetUserNameWithoutLocalMachine(string username);
    List<ReportUser> GetLocalUserReport(IEnumerable<ReportUser> changedUserPasswords);
    void UpdateUsers(AgentSettings settings, out List<ReportUser> changedUsers);
    IDirectoryEntry FindLocalUser(LocalUser user);
    IDirectoryEntry FindLocalUser(string loginName);
    bool SetUserProperties(IDirectoryEntry user, string password, string fullName = "", string description = "");
    bool SetUserProperties(string userPrincipalName, string password, string fullName = "", string description = "");
  }

  public class LocalUsers : LocalUsersAndGroups, ILocalUsers
  {
    private readonly Obvilix.PrivilegeManager.Shared.Functions.Services.IPasswordService _password;
    private readonly IPasswordTypeActionsProvider _passwordTypeActions;

    public LocalUsers(
      Obvilix.PrivilegeManager.Shared.Functions.Services.IEnvironment environment,
      Obvilix.PrivilegeManager.Shared.Functions.Services.IPasswordService passwordService,
      IDirectoryEntryProvider directoryEntryProvider,
      IPasswordTypeActionsProvider passwordTypeActions,
      ILogger<LocalUsers> logger,
      IDateTimeProvider dateTime,
      ILogging logging)
      : base(environment, logger, directoryEntryProvider, dateTime, logging)
    {
      _passwordTypeActions = passwordTypeActions;
      _password = passwordService;
    }

    /// <summary>
    /// A prefix is stripped only when it names this machine, compared with EqualsIgnoreCase. With
    /// MachineName "PC1", "pc1\bob" gives "bob". "CORP\bob" and "a\b\c" come back unchanged,
    /// because the prefix differs or there are not exactly two parts.
    /// </summary>
    public string GetUserNameWithoutLocalMachine(string username)
    {
      var parts = username.Split('\\');
      if (parts.Length == 2 && _environment.MachineName.EqualsIgnoreCase(parts[0]))
      {
        return parts[1];
      }
      return username;
    }

    public List<ReportUser> GetLocalUserReport(IEnumerable<ReportUser> changedUserPasswords)
    {
      var report = new List<ReportUser>();

      // Each child entry is disposed at the end of its iteration, including the non-User entries
      // skipped by continue.
      foreach (var user in _local.Children)
        using (user)
        {
          if (user.SchemaClassName != "User")
            continue;

          _logger.LogInformation(Logging.ExecutingContext + ", 14000, Reading user " + user.Name + " to report");

          // Only accounts found in the changed-users list carry a password; every other account is
          // reported with an empty one.
          var password = changedUserPasswords.FirstOrDefault(u => u.Name.EqualsIgnoreCase(user.Name))?.Password ?? string.Empty;

          report.Add(new ReportUser
          {
            Name = user.Name,
            SID = TryGetSid(user),
            Disabled = false,
            Password = password
          });
        }

      return report;
    }

    public void UpdateUsers(AgentSettings settings, out List<ReportUser> changedUsers)
    {
      _logger.LogInformation("Updating users");
      changedUsers = new List<ReportUser>();

      if (!settings.Users.Any())
      {
        _logger.LogInformation("UpdateUsers(): No users to update");
        return;
      }

      // A failure to build a user's password-type actions skips only that user.
      foreach (var user in settings.Users)
      {
        IPasswordTypeActions typeActions;
        try
        {
          typeActions = _passwordTypeActions.Create(user.PasswordType);
        }
        catch (Exception e)
        {
          _logger.LogError(e, "Failed to update user " + user.LoginName);
          continue;
        }

        // A new password is generated for every user, even when no reset or creation ends up using
        // it.
        var newPassword = _password.GenerateRandomPassword(settings.ClientSettings.PasswordLength, settings.ClientSettings?.RandomChars);

        var applied = false;
        // FindLocalUser may rewrite user.LoginName to the name of the entry matched by SID, so the
        // names used below are the account's current local name.
        using (var localUser = FindLocalUser(user))
        {
          if (localUser == null)
          {
            CreateUser(user.LoginName, newPassword, user.Name, user.Description);
            // CreateUser logs its errors instead of throwing, so success is judged by looking the
            // account up again.
            using (var createdUser = FindLocalUser(user.LoginName))
              applied = createdUser != null;
          }
          else
          {
            // An existing account is only changed when the password-type actions approve a reset;
            // otherwise applied stays false and nothing is reported.
            if (typeActions.ResetPassword(user, out var resetInfo))
            {
              applied = SetUserProperties(localUser, newPassword, user.Name, user.Description);
              _logging.WriteActionLog("User '" + user.LoginName + "' password reset. " + resetInfo);
            }
          }

          // Reporting is decided separately from resetting, but the new password is reported
          // only when it was applied; CreateUser and SetUserProperties log failures rather than
          // throw.
          if (applied && typeActions.ReportPasswordChange(user))
          {
            changedUsers.Add(
              new ReportUser
              {
                Name = user.LoginName,
                SID = user.SID?.Value?.ToLower(),
                Disabled = false,
                Password = newPassword
              });

            // Clearing these marks the reported change as handled for this user in the settings
            // object.
            user.RegeneratePassword = false;
            user.Timestamp = 0;
          }
        }
      }
    }

    /// <summary>
    /// Strips a local machine prefix before adding a User child. Any exception is logged and
    /// swallowed, so the caller must check whether the account now exists.
    /// </summary>
    private void CreateUser(string username, string password, string fullName, string description)
    {
      username = GetUserNameWithoutLocalMachine(username);

      try
      {
        using (var newUser = _local.AddChild(username, "User"))
        {
          SetUserProperties(newUser, password, fullName, description);
          _logger.LogInformation(Logging.ExecutingContext + ", 14414, Creating account '" + username + "': Completed successfully.");
          _logging.WriteActionLog("Account '" + username + "' (" + fullName + ") created.");
        }
      }
      catch (Exception e)
      {
        _logger.LogError(Logging.ExecutingContext + ", 14850, Creating account '" + username + "': " + e.Message);
      }
    }

    /// <summary>
    /// Looks up by SID first, because the account name may differ, and falls back to the login
    /// name. On success it overwrites user.LoginName with the entry's actual name, which changes
    /// the caller's object.
    /// </summary>
    public IDirectoryEntry FindLocalUser(LocalUser user)
    {
      IDirectoryEntry foundUser = null;

      try
      {
        if (!string.IsNullOrEmpty(user.SID?.Value))
        {
          // Check if SID is a full SID or contains wildcard
          var sid = user.SID.Value;
          var parts = sid.Split('*');
          // A SID containing '*' is matched on the pieces before and after it. For example,
          // "S-1-5-21-*-500" matches any SID that starts with "S-1-5-21-" and ends with "-500".
          // Without '*' the SID must be equal.
          var checkSid = new Func<string, bool>((theSid) => sid.Contains("*") ? (theSid.StartsWith(parts[0]) && theSid.EndsWith(parts[1])) : theSid.Equals(sid));

          // Find user by SID because name may differ. Loop through all users to find one with the matching SID. It is not possible to use filters in LDAP query when searching for SID
          foreach (var localUser in _local.Children)
          {
            if (checkSid(localUser.ObjectSid))
            {
              foundUser = localUser;
              break;
            }
            // Entries that do not match are disposed here. The matching entry is returned
            // undisposed and becomes the caller's to dispose.
            localUser.Dispose();
          }
        }
      }
      catch (Exception e)
      {
        // An error during the SID scan is only logged; the name lookup below still runs.
        _logger.LogError("LocalUserExists(): " + e.Message);
      }

      if (foundUser == null)
        foundUser = FindLocalUser(user.LoginName);

      if (foundUser != null)
        user.LoginName = foundUser.Name;

      return foundUser;
    }

    public IDirectoryEntry FindLocalUser(string loginName)
    {
      try
      {
        loginName = GetUserNameWithoutLocalMachine(loginName);
        return _local.FindChild(loginName, "User");
      }
      catch (Exception e)
      {
        _logger.LogError("FindLocalUser(): " + e.Message);
        return null;
      }
    }

    /// <summary>
    /// An empty argument leaves its attribute untouched. Nothing is persisted until CommitChanges,
    /// and any exception gives false instead of propagating.
    /// </summary>
    public bool SetUserProperties(IDirectoryEntry user, string password, string fullName = "", string description = "")
    {
      try
      {
        if (!string.IsNullOrEmpty(password))
        {
          user.SetPassword(password);
        }

        if (!string.IsNullOrEmpty(fullName))
        {
          user.AddPropertyValue("FullName", fullName);
        }

        if (!string.IsNullOrEmpty(description))
        {
          user.Put("Description", description);
        }

        user.CommitChanges();
        return true;
      }
      catch (Exception e)
      {
        _logger.LogError(e, Logging.ExecutingContext + ", Failed to set user '" + user.Name + "' properties.");
        return false;
      }
    }

    public bool SetUserProperties(string username, string password, string fullName = "", string description = "")
    {
      var user = FindLocalUser(username);
      if (user == null)
      {
        _logger.LogInformation(14613, "SetUserProperties(): User " + username + " was not found.");
        return false;
      }

      // The entry found by name is disposed once its properties are set.
      using (user)
        return SetUserProperties(user, password, fullName, description);
    }
  }
}
