namespace Obvilix.PrivilegeManager.Shared.ActiveDirectory;

/// <summary>
/// The forms an object identifier can take.
/// </summary>
public enum NameFormat
{
    Unknown,
    GUID,
    SAMAccountName,
    DistinguishedName,
    CanonicalName,
    UserPrincipalName,
    SID,
    NETBIOSDomainAndSAMAccountName
}
