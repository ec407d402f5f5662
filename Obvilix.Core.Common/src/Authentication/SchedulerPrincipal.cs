/*
 * Principal for scheduled work: it takes the process's current Windows identity, reports a fixed
 * identifier, name and shared organization, and grants no roles.
 */
using System.Security.Principal;

namespace Obvilix.Core.Common.Authentication;

public class SchedulerPrincipal : IObvilixPrincipal
{
    private IIdentity _identity;
        
    public SchedulerPrincipal()
    {
        _identity = System.Security.Principal.WindowsIdentity.GetCurrent();
    }

    public string Identifier => "1740c1d8-bedf-4b41-aa03-9a2d1c1bba76";
    public string Name => "Principal for running scheduled actions";

    /// <summary>
    /// Parsed from the same text as Identifier and shared by every instance through
    /// OrganizationGuid.
    /// </summary>
    public static OrganizationGuid Organization = new OrganizationGuid(Guid.Parse("1740c1d8-bedf-4b41-aa03-9a2d1c1bba76"));
        
    public OrganizationGuid OrganizationGuid => Organization;

    public IIdentity Identity => _identity;

    public bool IsInRole(string role) => false;
}
