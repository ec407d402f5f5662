namespace Obvilix.PrivilegeManager.Shared.Functions
{
    /// <summary>
    /// A request for elevation must say why: a reason of fewer than MinimumLength characters
    /// (ignoring surrounding white space) is refused.
    /// </summary>
    public static class ActivationCodeReasonValidation
    {
        public const int MinimumLength = 10;

        public static bool HasValidReason(string reason)
        {
            return reason != null && reason.Trim().Length >= MinimumLength;
        }
    }
}
