using Obvilix.PrivilegeManager.Shared.Functions;

namespace Obvilix.PrivilegeManager.Shared.Services.Validation
{
    /// <summary>
    /// Checks what a console user types before it goes to the server.
    /// </summary>
    public interface IValidationService
    {
        /// <summary>
        /// A reason must pass <see cref="ActivationCodeReasonValidation.HasValidReason"/>, as the agent asks of its
        /// own requests; false, with the text to show in error, when it does not.
        /// </summary>
        bool ValidateReason(string reason, out string error);
    }

    public class ValidationService : IValidationService
    {
        public bool ValidateReason(string reason, out string error)
        {
            if (ActivationCodeReasonValidation.HasValidReason(reason))
            {
                error = null;
                return true;
            }

            error = $"Describe the reason in at least {ActivationCodeReasonValidation.MinimumLength} characters.";
            return false;
        }
    }
}
