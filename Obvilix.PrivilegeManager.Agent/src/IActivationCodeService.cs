using Obvilix.PrivilegeManager.Dto.Enums;
using Obvilix.PrivilegeManager.Dto.Responses;

namespace Obvilix.PrivilegeManager.Agent
{
    public interface IActivationCodeService
    {
        /// <summary>
        /// Gets the account activation code.
        /// </summary>
        /// <param name="accountToActivate">The account to activate.</param>
        /// <param name="reasonCategory">The reason category.</param>
        /// <param name="reason">The reason.</param>
        /// <param name="activatedBy">The activated BY.</param>
        /// <param name="isDomainAccount">if set to <c>true</c> [is domain account].</param>
        /// <param name="validityTime">The validity time.</param>
        /// <returns>
        /// ActivationCode
        /// Contains
        /// Username: The username that has been created
        /// ActivationCode: The activation code to be used with the unlocked privilege manager
        /// Message: In case of error, this string will contain the error
        /// Success: True if code generation was successful.
        /// </returns>
        ActivationCode GetAccountActivationCode(string accountToActivate, string reasonCategory, string reason, string activatedBy, bool isDomainAccount, ValidityTimes validityTime = default(ValidityTimes));
    }
}
