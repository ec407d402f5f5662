/*
 * Classifies an object identifier string into a NameFormat by its shape and creates the matching
 * NameFormatActions subclass. The string overload of Create runs GetNameFormat first, and the enum
 * overload maps each value to its nested class.
 */
using System;
using System.Text.RegularExpressions;

namespace Obvilix.PrivilegeManager.Shared.ActiveDirectory;

public class NameFormatActionsProvider : INameFormatActionsProvider
{
    public INameFormatActions Create(NameFormat nameFormat, IDirectoryEntryProvider directoryEntryProvider)
    {
        // Values outside the listed members reach the throwing branch, whose message names the
        // value.
        return nameFormat switch
        {
            NameFormat.Unknown => new NameFormatActions.Unknown(directoryEntryProvider),
            NameFormat.GUID => new NameFormatActions.GUID(directoryEntryProvider),
            NameFormat.SAMAccountName => new NameFormatActions.SAMAccountName(directoryEntryProvider),
            NameFormat.DistinguishedName => new NameFormatActions.DistinguishedName(directoryEntryProvider),
            NameFormat.CanonicalName => new NameFormatActions.CanonicalName(directoryEntryProvider),
            NameFormat.UserPrincipalName => new NameFormatActions.UserPrincipalName(directoryEntryProvider),
            NameFormat.SID => new NameFormatActions.SID(directoryEntryProvider),
            NameFormat.NETBIOSDomainAndSAMAccountName => new NameFormatActions.NETBIOSDomainAndSAMAccountName(
                directoryEntryProvider),
            _ => throw new NotImplementedException(
                $"{nameof(INameFormatActions)} does not have implementation for {nameof(NameFormat)}.{nameFormat}")
        };
    }

    public INameFormatActions Create(string name, IDirectoryEntryProvider directoryEntryProvider)
    {
        return Create(GetNameFormat(name), directoryEntryProvider);
    }

    public NameFormat GetNameFormat(string name)
    {
        // Checks run in order and the first match wins, so null or empty gives Unknown before any
        // other test. A SID such as "S-1-5-32-544" matches the pattern with one middle group, and
        // the match throws RegexMatchTimeoutException if it runs past 100 milliseconds.
        if (string.IsNullOrEmpty(name)) return NameFormat.Unknown;
        // Match*() non matching gives 'false' but no exception
        if (Guid.TryParse(name, out _)) return NameFormat.GUID;
        // The below regex is faster than using the SID constructor for checking SIDs
        if (Regex.IsMatch(name, @"^S-\d-\d+-(\d+-){1,14}\d+$",RegexOptions.None, TimeSpan.FromMilliseconds(100))) return NameFormat.SID;
        // A name with "@" counts as a UPN only when it has no slash or backslash, so "CORP\jdoe@x"
        // falls through to the backslash check.
        if (name.Contains("@") && !name.Contains("/") && !name.Contains("\\")) return NameFormat.UserPrincipalName;
        // The prefix tests are case-insensitive, and this check comes before the backslash check,
        // so "CN=Doe\, J,DC=corp" is a distinguished name despite its backslash.
        if (name.Contains("://") || name.ToUpper().StartsWith("OU=") || name.ToUpper().StartsWith("CN=") ||
            name.ToUpper().StartsWith("DC=")) return NameFormat.DistinguishedName;
        if (name.Contains("\\")) return NameFormat.NETBIOSDomainAndSAMAccountName;
        // Reached only without "://" or a CN/OU/DC prefix, as in "corp.example.com/Users/jdoe".
        if (name.Contains("/")) return NameFormat.CanonicalName;

        // Anything left, such as "jdoe", is taken as a sAMAccountName.
        return NameFormat.SAMAccountName;
    }
}
