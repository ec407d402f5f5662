using System.Collections.Generic;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Dto.Enums;

namespace Obvilix.PrivilegeManager.Agent
{
    /// <summary>
    /// Hash service
    /// </summary>
    public interface IHashCodeService
    {
        /// <summary>
        /// Finds the user matching to the hash.
        /// </summary>
        /// <param name="users">The users.</param>
        /// <param name="activationCode">The activation code.</param>
        /// <param name="keyValidation">The key validation.</param>
        /// <param name="maximumKeyValidationHours">The maximum key validation hours.</param>
        /// <param name="manageHybridDeviceFromAAD">if set to <c>true</c> [manage hybrid device from aad].</param>
        /// <param name="foundUser">The found user.</param>
        /// <param name="validityTimeMatch">The validity time match.</param>
        /// <returns><c>true</c> if a matching user was found, <c>false</c> otherwise</returns>
        bool FindUserMatchingToHash(IEnumerable<LocalUser> users, string activationCode, string keyValidation, int maximumKeyValidationHours, bool manageHybridDeviceFromAAD, out LocalUser foundUser, out ValidityTimes validityTimeMatch);

        /// <summary>
        /// Checks the hash code.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="validityTime">The validity time.</param>
        /// <param name="activationCode">The activation code.</param>
        /// <param name="maximumKeyValidationHours">The maximum key validation hours.</param>
        /// <param name="manageHybridDeviceFromAAD">if set to <c>true</c> [manage hybrid device from aad].</param>
        /// <returns>true if hash matched the username + validaty time, otherwise false</returns>
        bool CheckHashCode(string userName, ValidityTimes validityTime, string activationCode, int maximumKeyValidationHours, bool manageHybridDeviceFromAAD);

        /// <summary>
        /// Validates the hash identification.
        /// </summary>
        /// <param name="activationCode">The activation code.</param>
        /// <param name="keyValidation">The key validation.</param>
        /// <returns>true if key appears to be valid, otherwise false</returns>
        bool ValidateHashIdentification(string activationCode, string keyValidation);
    }
}
