/*
 * Pairs each supported principal type with the objectClass value and ADObjectType name used for it
 * in on-premises AD; each nested class holds just these two fixed strings.
 */
using Obvilix.Odyssey.Dto.ActiveDirectory;

namespace Obvilix.PrivilegeManager.Shared.ActiveDirectory;

public class PrincipalTypeADActions
{
    public class ADGroupActions : IPrincipalTypeADActions
    {
        public string ObjectClass { get; } = "group";
        /// <summary>
        /// ObjectType is the enum member's name, here "Group".
        /// </summary>
        public string ObjectType { get; } = ADObjectType.Group.ToString();
    }

    public class ADDeviceActions : IPrincipalTypeADActions
    {
        public string ObjectClass { get; } = "computer";
        public string ObjectType { get; } = ADObjectType.Device.ToString();
    }

    public class ADUserActions : IPrincipalTypeADActions
    {
        public string ObjectClass { get; } = "user";
        public string ObjectType { get; } = ADObjectType.User.ToString();
    }
}
