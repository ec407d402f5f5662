/*
 * Declares the principal contract of an identifier, a name and an owning organization on top of
 * IPrincipal. The abstract base also derives from ClaimsPrincipal, so its subclasses can be passed
 * wherever a ClaimsPrincipal is expected.
 */
using System.Security.Claims;

namespace Obvilix.Core.Common.Authentication;

public interface IObvilixPrincipal : System.Security.Principal.IPrincipal
{
    string Identifier { get; }
    string Name { get; }
    
    OrganizationGuid OrganizationGuid { get; }
}

public interface IObvilixIdentity : System.Security.Principal.IIdentity
{
    string DisplayName { get; }
}

public abstract class ObvilixPrincipalBase : ClaimsPrincipal, IObvilixPrincipal
{
    public abstract string Identifier { get; }
    public abstract string Name { get; }
    
    public abstract OrganizationGuid OrganizationGuid { get; }
}
