/*
 * Turns a principal's organization claim into an OrganizationGuid, or null when no such claim
 * exists.
 */
using System.Security.Claims;

namespace Obvilix.Core.Common.Authentication;

public static class ClaimsPrincipalExtensions
{
    public static OrganizationGuid? ExtractOrganization(this ClaimsPrincipal user)
    {
        var organizationClaim = user.Claims.Where(c => c.Type == "organization").FirstOrDefault();

        if (organizationClaim == null)
            return null;

        // Only the first matching claim is parsed, and text that is not a GUID also yields null.
        if (Guid.TryParse(organizationClaim.Value, out var organizationGuid))
        {
            return new OrganizationGuid(organizationGuid);
        }

        return null;
    }
}
