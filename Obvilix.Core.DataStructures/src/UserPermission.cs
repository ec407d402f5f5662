/*
 * Data contract for one permission entry, the concrete IUserPermission that UserPermissions lists
 * as a known type so its Permissions list can be serialized. The parameterless constructor leaves
 * every field unset.
 */
using System.Runtime.Serialization;

namespace Obvilix.Core.DataStructures
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Mobile_Tools_Enterprise___Server")]
    public class UserPermission : IUserPermission
    {
        public UserPermission()
        {
        }

        public UserPermission(string pluginName, string roleName, string description, bool authorized)
        {
            PluginName = pluginName;
            RoleName = roleName;
            Description = description;
            Authorized = authorized;
        }

        [DataMember]
        public string PluginName { get; set; }

        [DataMember]
        public string RoleName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool Authorized { get; set; }
    }
}
