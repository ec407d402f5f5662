/*
 * Password actions, numbered from 1, so a default of 0 names neither.
 */
namespace Obvilix.PrivilegeManager.Dto.Enums
{
    public enum PasswordActionType
    {
        Retrieve = 1,
        Regenerate = 2
    }
}
