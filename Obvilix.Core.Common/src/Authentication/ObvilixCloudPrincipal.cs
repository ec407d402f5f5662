/*
 * Wraps a ClaimsPrincipal, reading claims live from the wrapped principal while capturing the
 * identity and organization once in the constructor.
 */
using System.Security.Claims;
using System.Security.Principal;

namespace Obvilix.Core.Common.Authentication;

public class ObvilixCloudPrincipal : ObvilixPrincipalBase
{
    private ClaimsPrincipal _principal;
    private ObvilixCloudIdentity _identity;
    private OrganizationGuid _organizationGuid;

    public ObvilixCloudPrincipal(ClaimsPrincipal principal) 
    {
        _identity = new ObvilixCloudIdentity(principal.Identity);
        _principal = principal;
        // Null when the principal has no organization claim that parses as a GUID.
        _organizationGuid = principal.ExtractOrganization();
    }

    public override IEnumerable<Claim> Claims => _principal.Claims;

    public override IIdentity Identity => _identity;

    /// <summary>
    /// Identifier and Name both return the captured identity's name.
    /// </summary>
    public override string Identifier => Identity.Name;

    public override string Name => Identity.Name;
    
    public override OrganizationGuid OrganizationGuid => _organizationGuid;
}
