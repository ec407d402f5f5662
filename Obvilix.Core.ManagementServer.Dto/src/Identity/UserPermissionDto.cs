/*
 * Immutable record of one plugin role for a user: role name, description and whether the user is
 * authorized for it, all set once by the constructor.
 */
namespace Obvilix.Core.ManagementServer.Dto.Identity
{
    public class UserPermissionDto
    {
        public UserPermissionDto(string pluginName, string roleName, string description, bool authorized)
        {
            PluginName = pluginName;
            RoleName = roleName;
            Description = description;
            Authorized = authorized;
        }

        public string PluginName { get; }

        public string RoleName { get; }

        public string Description { get; }

        public bool Authorized { get; }
    }
}
