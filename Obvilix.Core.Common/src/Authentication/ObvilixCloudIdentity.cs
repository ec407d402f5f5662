/*
 * Copies an identity's authentication type, authentication flag and name once at construction, so
 * later reads return those captured values rather than asking the source identity.
 */
using System.Security.Principal;

namespace Obvilix.Core.Common.Authentication;

public class ObvilixCloudIdentity : IIdentity 
{
    public ObvilixCloudIdentity(IIdentity identity) 
    {
        AuthenticationType = identity.AuthenticationType;
        IsAuthenticated = identity.IsAuthenticated;
        Name = identity.Name;
    }

    public string AuthenticationType { get; private set; }

    public bool IsAuthenticated { get; private set; }
    
    public string Name { get; private set; }
}
