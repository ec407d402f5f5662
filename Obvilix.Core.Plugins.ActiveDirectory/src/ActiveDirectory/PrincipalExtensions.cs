/*
 * Converts System.DirectoryServices.AccountManagement principals (groups, computers, users and
 * plain principals) into the plugin's own AD model objects, stamping each with the caller-supplied
 * domain string. Each kind has a full mapping and a slimmer "Core" mapping limited to identity
 * fields. Fields the principal classes do not expose are read from the underlying DirectoryEntry,
 * taking the first value of an LDAP attribute or null when it is absent. Computer mappings take a
 * name either passed in by the caller or derived by GetComputerName from the sAMAccountName and
 * dNSHostName.
 */
using System;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using Obvilix.Core.Plugins.ActiveDirectory.Abstractions;

namespace Obvilix.Core.Plugins.ActiveDirectory;

/// <summary>
/// Extension methods that only read from the principal and its directory entry; nothing is cached
/// or written back, so every call re-reads the live objects.
/// </summary>
public static class PrincipalExtensions
{
    /// <summary>
    /// Copies group properties one-to-one and sets Domain from the argument. Sid is dereferenced
    /// directly, so the principal is expected to carry a Sid; a null Sid here raises
    /// NullReferenceException.
    /// </summary>
    public static ADGroup ToADGroup(this GroupPrincipal principal, string domain)
    {
        return new ADGroup
        {
            ContextType = principal.ContextType,
            Description = principal.Description,
            DisplayName = principal.DisplayName,
            DistinguishedName = principal.DistinguishedName,
            Domain = domain,
            Guid = principal.Guid,
            IsSecurityGroup = principal.IsSecurityGroup,
            Name = principal.Name,
            SamAccountName = principal.SamAccountName,
            Sid = principal.Sid.ToString(),
            StructuralObjectClass = principal.StructuralObjectClass,
            UserPrincipalName = principal.UserPrincipalName
        };
    }

    /// <summary>
    /// Overload chosen when the caller passes a bool: the name comes from GetComputerName. Note the
    /// parameter order differs from the other overload, where the name string comes before domain,
    /// so two string arguments bind to that overload instead.
    /// </summary>
    public static ADComputer ToADComputer(this ComputerPrincipal principal, string domain, bool useFqdn)
    {
        // The cast throws InvalidCastException if the store object behind the principal is not a
        // DirectoryEntry, so this expects a principal from an Active Directory context.
        var directoryEntry = (DirectoryEntry)principal.GetUnderlyingObject();
        // Each raw attribute read uses the same pattern: an attribute missing on the entry has
        // Count 0 and maps to null, and a present one contributes only its first value as a
        // string. dNSHostName is read once for ComputerName and again for DNSHostName.
        return new ADComputer
        {
            AccountExpirationDate = principal.AccountExpirationDate,
            AccountLockoutTime = principal.AccountLockoutTime,
            AllowReversiblePasswordEncryption = principal.AllowReversiblePasswordEncryption,
            BadLogonCount = principal.BadLogonCount,
            Certificates = principal.Certificates,
            ComputerName = GetComputerName(principal.SamAccountName, directoryEntry.Properties["dNSHostName"].Count > 0 ? directoryEntry.Properties["dNSHostName"][0].ToString() : null, useFqdn),
            ContextType = principal.ContextType,
            DelegationPermitted = principal.DelegationPermitted,
            Description = principal.Description,
            DisplayName = principal.DisplayName,
            DistinguishedName = principal.DistinguishedName,
            DNSHostName = directoryEntry.Properties["dNSHostName"].Count > 0 ? directoryEntry.Properties["dNSHostName"][0].ToString() : null,
            Domain = domain,
            Enabled = principal.Enabled,
            Guid = principal.Guid,
            HomeDirectory = principal.HomeDirectory,
            HomeDrive = principal.HomeDrive,
            LastBadPasswordAttempt = principal.LastBadPasswordAttempt,
            LastLogon = principal.LastLogon,
            LastPasswordSet = principal.LastPasswordSet,
            Name = principal.Name,
            OperatingSystem = directoryEntry.Properties["operatingSystem"].Count > 0 ? directoryEntry.Properties["operatingSystem"][0].ToString() : null,
            OperatingSystemVersion = directoryEntry.Properties["operatingSystemVersion"].Count > 0 ? directoryEntry.Properties["operatingSystemVersion"][0].ToString() : null,
            PasswordNeverExpires = principal.PasswordNeverExpires,
            PasswordNotRequired = principal.PasswordNotRequired,
            PermittedLogonTimes = principal.PermittedLogonTimes,
            SamAccountName = principal.SamAccountName,
            ScriptPath = principal.ScriptPath,
            ServicePrincipalNames = principal.ServicePrincipalNames,
            Sid = principal.Sid.ToString(),
            SmartcardLogonRequired = principal.SmartcardLogonRequired,
            UserCannotChangePassword = principal.UserCannotChangePassword,
            UserPrincipalName = principal.UserPrincipalName
        };
    }

    /// <summary>
    /// Overload that trusts the caller's computerName as is and does no sAMAccountName or DNS
    /// derivation; everything else matches the useFqdn overload field for field.
    /// </summary>
    public static ADComputer ToADComputer(this ComputerPrincipal principal, string computerName, string domain)
    {
        // Needed for dNSHostName, operatingSystem and operatingSystemVersion, which
        // ComputerPrincipal does not expose; the same DirectoryEntry cast requirement applies.
        var directoryEntry = (DirectoryEntry)principal.GetUnderlyingObject();
        return new ADComputer
        {
            AccountExpirationDate = principal.AccountExpirationDate,
            AccountLockoutTime = principal.AccountLockoutTime,
            AllowReversiblePasswordEncryption = principal.AllowReversiblePasswordEncryption,
            BadLogonCount = principal.BadLogonCount,
            Certificates = principal.Certificates,
            ComputerName = computerName,
            ContextType = principal.ContextType,
            DelegationPermitted = principal.DelegationPermitted,
            Description = principal.Description,
            DisplayName = principal.DisplayName,
            DistinguishedName = principal.DistinguishedName,
            DNSHostName = directoryEntry.Properties["dNSHostName"].Count > 0 ? directoryEntry.Properties["dNSHostName"][0].ToString() : null,
            Domain = domain,
            Enabled = principal.Enabled,
            Guid = principal.Guid,
            HomeDirectory = principal.HomeDirectory,
            HomeDrive = principal.HomeDrive,
            LastBadPasswordAttempt = principal.LastBadPasswordAttempt,
            LastLogon = principal.LastLogon,
            LastPasswordSet = principal.LastPasswordSet,
            Name = principal.Name,
            OperatingSystem = directoryEntry.Properties["operatingSystem"].Count > 0 ? directoryEntry.Properties["operatingSystem"][0].ToString() : null,
            OperatingSystemVersion = directoryEntry.Properties["operatingSystemVersion"].Count > 0 ? directoryEntry.Properties["operatingSystemVersion"][0].ToString() : null,
            PasswordNeverExpires = principal.PasswordNeverExpires,
            PasswordNotRequired = principal.PasswordNotRequired,
            PermittedLogonTimes = principal.PermittedLogonTimes,
            SamAccountName = principal.SamAccountName,
            ScriptPath = principal.ScriptPath,
            ServicePrincipalNames = principal.ServicePrincipalNames,
            Sid = principal.Sid.ToString(),
            SmartcardLogonRequired = principal.SmartcardLogonRequired,
            UserCannotChangePassword = principal.UserCannotChangePassword,
            UserPrincipalName = principal.UserPrincipalName
        };
    }

    /// <summary>
    /// Maps a user, pulling company, department, locality ("l"), state ("st"), title and manager
    /// straight from LDAP attributes because UserPrincipal has no properties for them. Each becomes
    /// null when the attribute is not set.
    /// </summary>
    public static ADUser ToADUser(this UserPrincipal principal, string domain)
    {
        // Same cast requirement as the computer mappings: the principal must be backed by a
        // DirectoryEntry.
        var directoryEntry = (DirectoryEntry)principal.GetUnderlyingObject();
        return new ADUser
        {
            AccountExpirationDate = principal.AccountExpirationDate,
            AccountLockoutTime = principal.AccountLockoutTime,
            AllowReversiblePasswordEncryption = principal.AllowReversiblePasswordEncryption,
            BadLogonCount = principal.BadLogonCount,
            Certificates = principal.Certificates,
            Company = directoryEntry.Properties["Company"].Count > 0 ? directoryEntry.Properties["Company"][0].ToString() : null,
            ContextType = principal.ContextType,
            DelegationPermitted = principal.DelegationPermitted,
            Department = directoryEntry.Properties["Department"].Count > 0 ? directoryEntry.Properties["Department"][0].ToString() : null,
            Description = principal.Description,
            DisplayName = principal.DisplayName,
            DistinguishedName = principal.DistinguishedName,
            Domain = domain,
            EmailAddress = principal.EmailAddress,
            EmployeeId = principal.EmployeeId,
            Enabled = principal.Enabled,
            GivenName = principal.GivenName,
            Guid = principal.Guid,
            HomeDirectory = principal.HomeDirectory,
            HomeDrive = principal.HomeDrive,
            LastBadPasswordAttempt = principal.LastBadPasswordAttempt,
            LastLogon = principal.LastLogon,
            LastPasswordSet = principal.LastPasswordSet,
            Location = directoryEntry.Properties["l"].Count > 0 ? directoryEntry.Properties["l"][0].ToString() : null,
            Manager = directoryEntry.Properties["Manager"].Count > 0 ? directoryEntry.Properties["Manager"][0].ToString() : null,
            MiddleName = principal.MiddleName,
            Name = principal.Name,
            PasswordNeverExpires = principal.PasswordNeverExpires,
            PasswordNotRequired = principal.PasswordNotRequired,
            PermittedLogonTimes = principal.PermittedLogonTimes,
            PermittedWorkstations = principal.PermittedWorkstations,
            SamAccountName = principal.SamAccountName,
            ScriptPath = principal.ScriptPath,
            Sid = principal.Sid.ToString(),
            SmartcardLogonRequired = principal.SmartcardLogonRequired,
            State = directoryEntry.Properties["st"].Count > 0 ? directoryEntry.Properties["st"][0].ToString() : null,
            StructuralObjectClass = principal.StructuralObjectClass,
            Surname = principal.Surname,
            Title = directoryEntry.Properties["title"].Count > 0 ? directoryEntry.Properties["title"][0].ToString() : null,
            UserCannotChangePassword = principal.UserCannotChangePassword,
            UserPrincipalName = principal.UserPrincipalName,
            VoiceTelephoneNumber = principal.VoiceTelephoneNumber
        };
    }

    /// <summary>
    /// Accepts the base Principal type, so any kind of principal can be mapped to the common
    /// fields. Sid uses a null-conditional call, so a principal without a Sid yields a null Sid
    /// rather than throwing.
    /// </summary>
    public static ADPrincipal ToADPrincipal(this Principal principal, string domain)
    {
        return new ADPrincipal
        {
            Description = principal.Description,
            DisplayName = principal.DisplayName,
            DistinguishedName = principal.DistinguishedName,
            Domain = domain,
            Guid = principal.Guid,
            Name = principal.Name,
            SamAccountName = principal.SamAccountName,
            Sid = principal.Sid?.ToString(),
            StructuralObjectClass = principal.StructuralObjectClass,
            UserPrincipalName = principal.UserPrincipalName
        };
    }

    /// <summary>
    /// Identity-only projection of a group: distinguished name, GUID, name, sAMAccountName and SID
    /// string; Sid must be non-null.
    /// </summary>
    public static ADGroupCore ToADGroupCore(this GroupPrincipal principal, string domain)
    {
        return new ADGroupCore
        {
            DistinguishedName = principal.DistinguishedName,
            Guid = principal.Guid,
            Name = principal.Name,
            SamAccountName = principal.SamAccountName,
            Sid = principal.Sid.ToString(),
        };
    }

    /// <summary>
    /// Core counterpart of the useFqdn computer mapping; the ComputerName rule and its dNSHostName
    /// lookup are the same as in the full mapping.
    /// </summary>
    public static ADComputerCore ToADComputerCore(this ComputerPrincipal principal, string domain, bool useFqdn)
    {
        // Required only for the dNSHostName lookup passed to GetComputerName.
        var directoryEntry = (DirectoryEntry)principal.GetUnderlyingObject();
        return new ADComputerCore
        {
            ComputerName = GetComputerName(principal.SamAccountName, directoryEntry.Properties["dNSHostName"].Count > 0 ? directoryEntry.Properties["dNSHostName"][0].ToString() : null, useFqdn),
            DistinguishedName = principal.DistinguishedName,
            Guid = principal.Guid,
            Name = principal.Name,
            SamAccountName = principal.SamAccountName,
            Sid = principal.Sid.ToString()
        };
    }

    /// <summary>
    /// Core counterpart of the computerName overload; the caller's name is stored unchanged.
    /// </summary>
    public static ADComputerCore ToADComputerCore(this ComputerPrincipal principal, string computerName, string domain)
    {
        // The cast still runs, so a principal not backed by a DirectoryEntry throws here too.
        var directoryEntry = (DirectoryEntry)principal.GetUnderlyingObject();
        return new ADComputerCore
        {
            ComputerName = computerName,
            DistinguishedName = principal.DistinguishedName,
            Guid = principal.Guid,
            Name = principal.Name,
            SamAccountName = principal.SamAccountName,
            Sid = principal.Sid.ToString(),
        };
    }

    /// <summary>
    /// Identity-only projection of a user; Sid must be non-null.
    /// </summary>
    public static ADUserCore ToADUserCore(this UserPrincipal principal, string domain)
    {
        // The cast runs before the object is built, so it fails the same way as in ToADUser for a
        // non-DirectoryEntry principal.
        var directoryEntry = (DirectoryEntry)principal.GetUnderlyingObject();
        return new ADUserCore
        {
            DistinguishedName = principal.DistinguishedName,
            Guid = principal.Guid,
            Name = principal.Name,
            SamAccountName = principal.SamAccountName,
            Sid = principal.Sid.ToString()
        };
    }

    /// <summary>
    /// Identity-only projection for any principal; as in ToADPrincipal, a missing Sid becomes null
    /// instead of throwing.
    /// </summary>
    public static ADPrincipalCore ToADPrincipalCore(this Principal principal, string domain)
    {
        return new ADPrincipalCore
        {
            DistinguishedName = principal.DistinguishedName,
            Guid = principal.Guid,
            Name = principal.Name,
            SamAccountName = principal.SamAccountName,
            Sid = principal.Sid?.ToString(),
        };
    }

    /// <summary>
    /// Picks the computer name from the sAMAccountName, or from dNSHostName when useFqdn is set and
    /// a host name exists. samAccountName must be non-null because Replace is called on it
    /// unconditionally.
    /// </summary>
    private static string GetComputerName(string samAccountName, string fqdn, bool useFqdn)
    {
        // Removes every "$" character, not only a trailing one: "WS7$" becomes "WS7", and "A$B$"
        // becomes "AB".
        var computerName = samAccountName.Replace("$", "");
        // Both conditions must hold. useFqdn false always gives the stripped name, and a null or
        // empty dNSHostName falls back to it even when useFqdn is true.
        if (useFqdn && !string.IsNullOrEmpty(fqdn))
        {
            // The host name is returned as read from the directory, with no case change or
            // trimming.
            return fqdn;
        }
        // Reached when the FQDN is not wanted or not available; for "WS7$" this returns "WS7".
        return computerName;
    }
}
