namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.User.ActionScripts.User
{
    /// <summary>
    /// A user of a console user row: account name and domain, as the Active Directory actions take them.
    /// </summary>
    public class User
    {
        public string Username { get; set; }

        public string Domain { get; set; }
    }
}
