/*
 * Contract for one permission entry: a plugin, a role name, a description and an Authorized flag.
 */
namespace Obvilix.Core.DataStructures
{
    public interface IUserPermission
    {
        string PluginName { get; set; }

        string RoleName { get; set; }

        string Description { get; set; }

        bool Authorized { get; set; }
    }
}
