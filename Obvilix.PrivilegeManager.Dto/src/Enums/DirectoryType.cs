/*
 * Directory kinds, numbered from 1.
 */
namespace Obvilix.PrivilegeManager.Dto.Enums
{
    public enum DirectoryType
    {
        /// <summary>
        /// default(DirectoryType) is 0, which matches no member here.
        /// </summary>
        None = 1,
        ActiveDirectory = 2,
        AzureActiveDirectory = 3
    }
}
