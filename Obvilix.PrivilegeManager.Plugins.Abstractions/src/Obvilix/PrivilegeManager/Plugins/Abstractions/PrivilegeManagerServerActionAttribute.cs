/*
 * Extends ServerActionAttribute with a constructor that takes the action name, a license type
 * defaulting to Pro and a builder-hiding flag defaulting to true, and that fixes the HTTP verb to
 * GET.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.PrivilegeManager.Plugins.Abstractions
{
    public class PrivilegeManagerServerActionAttribute : ServerActionAttribute
    {
        public PrivilegeManagerServerActionAttribute(string name, LicenseType licenseType = LicenseType.Pro, bool hideFromBuilderAction = true) : base(licenseType)
        {
            HideFromBuilderAction = hideFromBuilderAction;
            HttpVerb = Core.Plugins.Base.Abstractions.HttpVerb.Get;
            Name = name;
        }
    }
}
