/*
 * Matches an activation code against local users by regenerating codes from this machine's name,
 * its domain name, a user's login name, a validity-time value and candidate UTC dates, then
 * confirms the match by decrypting a separate validation key. FindUserMatchingToHash drives the
 * search, calling CheckHashCode for each user and validity-time pair and
 * ValidateHashIdentification once a regenerated prefix matches. The first eight characters of the
 * activation code carry the comparable hash, and characters 8 to 19 serve as the decryption key.
 */
using Obvilix.Odyssey.Common;
using Microsoft.Extensions.Logging;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Dto.Enums;
using Obvilix.PrivilegeManager.Shared;
using Obvilix.PrivilegeManager.Shared.Functions;
using Obvilix.PrivilegeManager.Shared.Functions.Services;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvilix.PrivilegeManager.Agent
{
    public class HashCodeService : IHashCodeService
    {
        private readonly IEnvironment _environment;
        private readonly IDateTimeProvider _dateTime;
        private readonly ILogger<HashCodeService> _logger;
        private readonly INetApi32 _netApi32;
        private readonly IValidityTimesActionsProvider _validityTimes;

        public HashCodeService(
            IEnvironment environment,
            INetApi32 netApi32,
            IDateTimeProvider dateTime,
            IValidityTimesActionsProvider validityTimes,
            ILogger<HashCodeService> logger)
        {
            _environment = environment;
            _dateTime = dateTime;
            _netApi32 = netApi32;
            _logger = logger;
            _validityTimes = validityTimes;
        }

        /// <summary>
        /// Users form the outer loop and validity times the inner, in Enum.GetValues order, so the
        /// first user and value whose regenerated prefix matches and whose validation key decrypts
        /// win. A prefix match whose decryption fails moves on to the next pair rather than ending
        /// the search. With no match, both outputs are reset and false is returned.
        /// </summary>
        public bool FindUserMatchingToHash(IEnumerable<LocalUser> users, string hashCode, string keyValidation, int maximumKeyValidationHours, bool manageHybridDeviceFromAAD, out LocalUser foundUser, out ValidityTimes validityTimeMatch)
        {
            foreach (LocalUser user in users)
            {
                foreach (ValidityTimes validityTime in Enum.GetValues(typeof(ValidityTimes)))
                {
                    bool hashIsValid = CheckHashCode(user.LoginName, validityTime, hashCode, maximumKeyValidationHours, manageHybridDeviceFromAAD);
                    if (hashIsValid && ValidateHashIdentification(hashCode, keyValidation))
                    {
                        foundUser = user;

                        validityTimeMatch = validityTime;
                        return true;
                    }
                }
            }

            foundUser = null;
            validityTimeMatch = default;
            return false;
        }

        public bool ValidateHashIdentification(string activationCode, string keyValidation)
        {
            try
            {
                // Takes 12 characters starting at index 8, upper-cased, as the key; a code shorter
                // than 20 characters throws here, which is logged below and yields false.
                var validationKey = activationCode.Substring(8, 12).ToUpper();
                var hashDecoded   = Cryptography.Decrypt(keyValidation, validationKey);

                // Decryption counts as success only when it returns non-blank text.
                if (!string.IsNullOrWhiteSpace(hashDecoded))
                {
                    _logger.LogInformation(14097, $"ValidateHashIdentification(): Identifying user activation: True");
                    return true;
                }

                _logger.LogInformation(14098, $"ValidateHashIdentification(): Identifying user activation: False");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"ValidateHashIdentification(): 14099, There was some exception when identifying user activation. Error: {ex.Message}");
            }

            return false;
        }

        public bool CheckHashCode(string userName, ValidityTimes validityTime, string activationCode, int maximumKeyValidationHours, bool manageHybridDeviceFromAAD)
        {
            IValidityTimesActions validityTimeAction;
            // Any failure creating the actions for this validity time is logged and reported as no
            // match.
            try
            {
                validityTimeAction = _validityTimes.Create(validityTime);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"CheckHashCode(): Failed to check hash code.");
                return false;
            }

            string machineName = _environment.MachineName;

            string domain = _netApi32.GetComputerDomainName(manageHybridDeviceFromAAD, returnDNSNameForAD: true);

            // Candidate dates come from the validity-time actions relative to the current UTC time
            // and the maximum validation hours; an empty list makes the method return false.
            var toBeChecked = validityTimeAction.GetUtcDatesForValidityCheck(_dateTime.UtcNow, maximumKeyValidationHours);

            foreach (DateTime date in toBeChecked)
            {
                _logger.LogInformation(14314, $"Date for check: {date}, ticks: {date.Ticks}");

                var generatedHash = ActivationCodeUtils.GenerateActivationCode(machineName, domain, userName, validityTime, date);

                _logger.LogInformation(14311, $"Creating hash from values: {machineName},{domain},{userName},{date.Ticks}.");

                // Only the first eight characters are compared, so activationCode needs at least
                // eight characters; the first candidate date that matches ends the loop.
                if (generatedHash.Substring(0, 8).EqualsIgnoreCase(activationCode.Substring(0, 8)))
                {
                    _logger.LogInformation(14313, $"Hash matches to given activation code.");
                    return true;
                }
            }

            return false;
        }
    }
}
