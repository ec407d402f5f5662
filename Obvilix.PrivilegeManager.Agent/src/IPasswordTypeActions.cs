using Obvilix.PrivilegeManager.Dto;

namespace Obvilix.PrivilegeManager.Agent
{
    public interface IPasswordTypeActions
    {
        /// <summary>
        /// Resets the password.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="actionLog">The action log.</param>
        /// <returns></returns>
        bool ResetPassword(LocalUser user, out string actionLog);

        bool ReportPasswordChange(LocalUser user);
    }
}
