/*
 * Kinds of activation code, each with the display text a UI shows.
 */
using Obvilix.Core.Attributes;

namespace Obvilix.PrivilegeManager.Dto.Enums
{
    public enum ActivationCodeType
    {
        /// <summary>
        /// Unknown is the zero value, so it is what an unset field holds by default.
        /// </summary>
        [DisplayName("Unknown")]
        Unknown,
        [DisplayName("Activation Code")]
        ActivationCode,
        [DisplayName("Self-Service")]
        SelfService
    }
}
