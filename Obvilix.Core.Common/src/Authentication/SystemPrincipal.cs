using System.Security.Principal;

namespace Obvilix.Core.Common.Authentication;

public class SystemPrincipal : ObvilixPrincipalBase
{
    private IIdentity _identity;
    private string _identifier;
    private string _name;
    private OrganizationGuid _organizationGuid;
    
    /// <summary>
    /// Constructor to use with it being the running service.
    /// </summary>
    public SystemPrincipal(OrganizationGuid organizationGuid)
    {
        // The process's Windows account stands for the service; its SID string becomes the
        // identifier.
        WindowsIdentity CurrentWindowsIdentity = System.Security.Principal.WindowsIdentity.GetCurrent();

        _identifier = CurrentWindowsIdentity.User.ToString();
        _identity = CurrentWindowsIdentity;
        _name = CurrentWindowsIdentity.Name;
        _organizationGuid = organizationGuid;
    }

    /// <summary>
    /// Constructor if we want to create a custom identity.
    /// </summary>
    public SystemPrincipal(OrganizationGuid organizationGuid, IIdentity identity)
    {
        // The identifier is the SID for Windows identities, otherwise the identity's name, so it is
        // distinct per user.
        _identifier = identity is WindowsIdentity windowsIdentity && windowsIdentity.User != null
            ? windowsIdentity.User.ToString()
            : identity.Name ?? identity.ToString();
        _identity = identity;
        _name = identity.Name;
        _organizationGuid = organizationGuid;
    }

    public override IIdentity Identity => _identity;

    public override string Identifier => _identifier;

    public override string Name => _name;
    
    public override OrganizationGuid OrganizationGuid => _organizationGuid;

    public override bool IsInRole(string role) => false;
}
