/*
 * String constants that the activation actions put into ActivationResult.Message when a reason
 * check, credential check, code lookup or elevation step fails.
 */
namespace Obvilix.PrivilegeManager.Agent.CredentialProvider
{
    public class ActivationError
    {
        public const string DescriptiveReasonRequired = "Descriptive reason required";
        public const string ManagedUserNotFound = "Managed user not found";
        public const string ActivationCodeHasBeenUsed = "The activation code has already been used";
        public const string ActivationCodeHasExpired = "The activation code has expired";
        public const string CouldNotActivateTemporaryAccount = "Could not activate temporary account";
        public const string CouldNotValidateAzureAdCredentials = "Could not validate AzureAD credentials";
        public const string CouldNotValidateAdCredentials = "Could not validate AD credentials";
        public const string InvalidCredentials = "Invalid credentials";
        public const string InvalidActivationCode = "Invalid activation code";
        public const string FailedToElevateDomainAccount = "Failed to elevate domain account";
        /// <summary>
        /// Also the fallback that ActivationResult.Error uses when it is given a null or empty
        /// message, so a service failure that comes back with no text still shows this message.
        /// </summary>
        public const string UnknownError = "Unknown error. Please contact your system administrator.";
    }
}
