/*
 * Choices for the credential provider's default method, each with display text.
 */
using Obvilix.Core.Attributes;

namespace Obvilix.PrivilegeManager.Dto.Enums
{
    public enum CredentialProviderDefaultMethod
    {
        /// <summary>
        /// The explicit values 1, 2 and 4 are each a separate power of two.
        /// </summary>
        [DisplayName("Use activation code")]
        UseActivationCode = 1,
        [DisplayName("Run with Local Account")]
        RunWithLocalAccount = 2,
        [DisplayName("Run with Domain Account")]
        RunWithDomainAccount = 4,
    }
}
