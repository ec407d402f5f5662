using Obvilix.PrivilegeManager.Dto.Enums;
using Obvilix.PrivilegeManager.Shared.ActiveDirectory;

namespace Obvilix.PrivilegeManager.Agent
{
    public interface IPasswordTypeActionsProvider
    {
        /// <summary>
        /// Creates the specified type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>
        /// A valid IPasswordTypeActions to handle the input type.
        /// </returns>
        IPasswordTypeActions Create(PasswordType type);
    }
}
