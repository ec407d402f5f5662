namespace Obvilix.PrivilegeManager.Dto.Enums
{
    /// <summary>
    /// How the agent handles a local account's password.
    /// </summary>
    public enum PasswordType
    {
        Temporary = 1,
        Randomized = 2,
        Cached = 3,
        Managed = 4
    }
}
