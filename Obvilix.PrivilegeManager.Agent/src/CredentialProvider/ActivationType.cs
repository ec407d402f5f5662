/*
 * Activation type names as strings; ActivationTypeActionsProvider.Create switches on these exact
 * values to choose which action class to build.
 */
namespace Obvilix.PrivilegeManager.Agent.CredentialProvider
{
    /// <summary>
    /// Each value equals its constant's name, and each WithCategory variant adds one trailing
    /// reason-category parameter to its base type.
    /// </summary>
    public class ActivationType
    {
        public const string ActivationCode = "ActivationCode";
        public const string SelfService = "SelfService";
        public const string SelfServiceWithCategory = "SelfServiceWithCategory";
        public const string SelfServiceCustomRequester = "SelfServiceCustomRequester";
        public const string SelfServiceCustomRequesterWithCategory = "SelfServiceCustomRequesterWithCategory";
        public const string CheckDomainAccount = "CheckDomainAccount";
        public const string CheckDomainAccountWithCategory = "CheckDomainAccountWithCategory";
    }
}
