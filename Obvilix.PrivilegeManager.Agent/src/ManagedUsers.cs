/*
 * Activates managed accounts from hashed activation codes and reports how long a code would stay
 * valid. ActivateManagedUser first uses the local cache to reject codes that were already used or
 * have expired. It then finds the managed user whose hash matches and works out the expiry from
 * that user's stored Timestamp and the code's validity time. Finally it records the code in the
 * cache, sets a fresh password and a description with the expiry, and saves the new Timestamp in
 * the settings. Any exception becomes an error result.
 */
using Microsoft.Extensions.Logging;
using Obvilix.PrivilegeManager.Agent.CredentialProvider;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Dto.Enums;
using Obvilix.PrivilegeManager.Shared;
using Obvilix.PrivilegeManager.Shared.Functions;
using Obvilix.PrivilegeManager.Shared.Functions.Services;
using System;
using System.Linq;

namespace Obvilix.PrivilegeManager.Agent
{
  public interface IManagedUsers
  {
    ActivationResult ActivateManagedUser(AgentSettings agentSettings, string hashedActivationCode);

    /// <summary>
    /// Checks the activation code against every validity time and returns the expiration time in ticks, or DateTime.MinValue ticks if the code is not valid.
    /// </summary>
    /// <param name="agentSettings">Settings</param>
    /// <param name="userName">Managed user name</param>
    /// <param name="activationCode">Hashed assistance code from helpdesk</param>
    /// <returns></returns>
    long GetCodeExpirationTimeTicks(AgentSettings agentSettings, string userName, string activationCode);
  }

  internal class ManagedUsers : IManagedUsers
  {
    private readonly IHashCodeService _hashCodeService;
    private readonly Obvilix.PrivilegeManager.Shared.Functions.Services.IPasswordService _passwordService;
    private readonly IDateTimeProvider _dateTime;
    private readonly ILogger<ManagedUsers> _logger;
    private readonly ISettings _settings;
    private readonly ILocalUsers _localUsers;
    private readonly IValidityTimesActionsProvider _validityTimes;

    public ManagedUsers(
      IHashCodeService hashCodeService,
      Obvilix.PrivilegeManager.Shared.Functions.Services.IPasswordService passwordService,
      IDateTimeProvider dateTime,
      IValidityTimesActionsProvider validityTimes,
      ILogger<ManagedUsers> logger,
      ISettings settings,
      ILocalUsers localUsers)
    {
      _dateTime = dateTime;
      _logger = logger;
      _settings = settings;
      _localUsers = localUsers;
      _validityTimes = validityTimes;
      _hashCodeService = hashCodeService;
      _passwordService = passwordService;
    }

    /// <summary>
    /// Tries each ValidityTimes value in declaration order and returns the expiry of the first one
    /// whose hash matches, measured from now. Exceptions are logged and, like no match, give
    /// DateTime.MinValue.Ticks, which is 0.
    /// </summary>
    public long GetCodeExpirationTimeTicks(AgentSettings agentSettings, string userName, string activationCode)
    {
      try
      {
        _logger.LogInformation(14305, "GetCodeValidityTimeHours executed");

        foreach (var validityTime in ((ValidityTimes[])Enum.GetValues(typeof(ValidityTimes))))
        {
          if (_hashCodeService.CheckHashCode(userName, validityTime, activationCode, agentSettings.ClientSettings.MaximumKeyValidity, agentSettings.ClientSettings.ManageHybridDeviceFromAAD))
          {
            return _validityTimes.Create(validityTime).GetExpirationTime(_dateTime.Now).Ticks;
          }
        }
      }
      catch (Exception e)
      {
        _logger.LogInformation("GetCodeExpirationTimeTicks(): 14467, Exception with code expiration time check: " + e.Message);
      }

      return DateTime.MinValue.Ticks;
    }

    public ActivationResult ActivateManagedUser(AgentSettings agentSettings, string hashedActivationCode)
    {
      try
      {
        var cache = _settings.LoadLocalCache();

        _logger.LogInformation(14304, "ActivateManagedUser(): Start.");

        // A cache entry means this code was seen before. Only used, single-use and expired entries
        // are rejected here; other entry types go on as a re-activation.
        var cacheEntry = cache.FindEntry(hashedActivationCode);

        if (cacheEntry != null)
        {
          switch (cacheEntry.Type)
          {
            case AgentCacheUserType.UsedActivationCode:
            case AgentCacheUserType.SingleUsage:
              _logger.LogError("The activation code has already been used");
              return ActivationResult.Error("The activation code has already been used");

            case AgentCacheUserType.ExpiredActivationCode:
              _logger.LogError("The activation code has expired.");
              return ActivationResult.Error("The activation code has expired");
          }
        }

        // Only users with the Managed password type can match the code.
        var managedUsers = agentSettings.Users.Where(i => i.PasswordType == PasswordType.Managed);

        if (!_hashCodeService.FindUserMatchingToHash(managedUsers, hashedActivationCode, agentSettings.KeyValidaton, agentSettings.ClientSettings.MaximumKeyValidity,
          agentSettings.ClientSettings.ManageHybridDeviceFromAAD,
          out var managedUser,
          out var managedUserValidityTime))
        {
          _logger.LogError("Failed to validate managed user credentials.");
          return ActivationResult.Error("Managed user not found");
        }

        _logger.LogDebug("Checking activation code validity time..");

        var now = _dateTime.Now;

        // Timestamp holds the current expiry in ticks; 0, the same as DateTime.MinValue.Ticks,
        // means no activation is running.
        var managedUsersPasswordExpirationTimeInTicks = managedUser.Timestamp;

        string username = managedUser.LoginName;

        var type = AgentCacheUserType.UsedActivationCode;
        var expiration = DateTime.MinValue;

        // A single-use code is cached for two days whatever its validity time, so a repeat of the
        // same code is rejected within that window.
        if (managedUserValidityTime == ValidityTimes.SingleUse)
        {
          type = AgentCacheUserType.SingleUsage;
          expiration = now.AddDays(2);
        }

        _logger.LogDebug("Generating random password.");
        var password = _passwordService.GenerateRandomPassword(agentSettings.ClientSettings.PasswordLength, agentSettings.ClientSettings.RandomChars);

        var description = "Enabled by rpm.";

        // A new code for an account whose earlier activation has lapsed starts from scratch. A
        // known code with a lapsed expiry keeps its Timestamp and falls through to the expired
        // branch.
        if (cacheEntry == null && now.Ticks >= managedUsersPasswordExpirationTimeInTicks)
        {
          // Reset existing expiration time for new activation
          managedUsersPasswordExpirationTimeInTicks = 0;
        }

        var validityTime = _validityTimes.Create(managedUserValidityTime);
        DateTime expiresAt;

        if (managedUsersPasswordExpirationTimeInTicks == 0)
        {
          expiresAt = validityTime.GetExpirationTime(now);
          _logger.LogInformation(14100, $"User '{username}' activated. It expires at {expiresAt}.");
        }
        else if (now.Ticks < managedUsersPasswordExpirationTimeInTicks)
        {
          // Example: with a stored expiry of 12:00, a current time of 10:00 and a new code worth
          // four hours, expiresAt becomes 14:00, the later of the two. A repeated known code keeps
          // 12:00.
          expiresAt = new DateTime(managedUsersPasswordExpirationTimeInTicks);
          if (cacheEntry == null)
          {
            // Reset created expiration time if the new expiration time is later
            var newExpiresAt = validityTime.GetExpirationTime(now);
            if (newExpiresAt > expiresAt) expiresAt = newExpiresAt;

            _logger.LogInformation(14100, $"User '{username}' re-activated using new activation code. Activation code expires at {expiresAt}.");
          }
          else
          {
            _logger.LogInformation(14100, $"User '{username}' re-activated using existing activation code. Activation code expires at {expiresAt}.");
          }
        }
        else
        {
          // Reached only for a known code whose expiry has passed. The entry is cached as expired
          // for one day, so later attempts are rejected at the top.
          type = AgentCacheUserType.ExpiredActivationCode;
          expiration = now.AddDays(1);
          expiresAt = DateTime.MinValue;
          _logger.LogInformation(14100, $"User '{username}' deactivated. Activation code had expired at {new DateTime(managedUsersPasswordExpirationTimeInTicks)}");
        }

        // Otherwise the cache entry lives exactly as long as the activation.
        if (expiration == DateTime.MinValue) expiration = expiresAt;

        cache.AddOrUpdateManagedUser(username, hashedActivationCode, expiration, type);

        cache.ClearExpiredUsers(now);

        _settings.SaveLocalCache(cache);

        if (expiresAt > DateTime.MinValue)
        {
          description += $" Expires at: {expiresAt}";
        }

        // The password is replaced on every path that reaches here, including the expired one,
        // where the description carries no expiry time.
        _localUsers.SetUserProperties(username, password, description: description);

        // Storing expiresAt.Ticks keeps Timestamp in the form read above. The expired path stores
        // 0, so the next new code starts a fresh activation.
        agentSettings.Users.First(i => i.LoginName == username).Timestamp = expiresAt.Ticks;

        _settings.SaveNewSettings(agentSettings, null);

        _logger.LogInformation(14304, "ActivateManagedUser(): End.");

        // An expired result is reported as an error even though the cache, password and settings
        // were already updated.
        return expiresAt == DateTime.MinValue ? ActivationResult.Error("The activation code has expired") : ActivationResult.Success(username, password);
      }
      catch (Exception e)
      {
        _logger.LogError(e, "ActivateManagedUser(): Failed to activate temporary account: " + e.Message);
        return ActivationResult.Error("Could not activate temporary account");
      }
    }
  }
}
