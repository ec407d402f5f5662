/*
 * Pairs a TargetType with an identifier string so settings requests can name the directory objects
 * a device belongs to. CreateFrom builds one from an ADObject.
 */
using Obvilix.Odyssey.Dto.ActiveDirectory;
using Obvilix.PrivilegeManager.Dto.Enums;

namespace Obvilix.PrivilegeManager.Dto.Payloads
{
    public class SettingsRequestObjectIds
    {
        public TargetType Type { get; set; }
        public string Value { get; set; }

        public SettingsRequestObjectIds(TargetType type, string value)
        {
            Type = type;
            Value = value;
        }

        public override string ToString()
        {
            return $"[{Type}] {Value}";
        }

        /// <summary>
        /// Maps Group to DeviceGroup, Object to DeviceObject, Domain and UntrustedDomain both to
        /// Domain, and OrganizationUnit to OU. Any other kind gets TargetType's zero value. A null
        /// obj throws when obj.Type is read.
        /// </summary>
        public static SettingsRequestObjectIds CreateFrom(ADObject obj)
        {
            TargetType type;
            switch (obj.Type)
            {
                case ADObjectType.Group: type = TargetType.DeviceGroup; break;
                case ADObjectType.Object: type = TargetType.DeviceObject; break;
                case ADObjectType.Domain:
                case ADObjectType.UntrustedDomain: type = TargetType.Domain; break;
                case ADObjectType.OrganizationUnit: type = TargetType.OU; break;
                default:
                    type = 0; break;
            }
            // The value is the object's ActiveDirectoryIdentifier, and ToString then renders it as
            // "[DeviceGroup] value".
            return new SettingsRequestObjectIds(type, obj.ActiveDirectoryIdentifier);
        }
    }
}
