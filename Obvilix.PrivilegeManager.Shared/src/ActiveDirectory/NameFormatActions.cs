/*
 * Resolves an object identifier to a directory entry, with one nested subclass per identifier
 * format, each holding the shared IDirectoryEntryProvider. GUID, SID and distinguished-name
 * identifiers become a path that is bound directly, while sAMAccountName, userPrincipalName and
 * DOMAIN\name forms are found by an LDAP filter searched from the domain root, where SearchSingle
 * throws unless exactly one object matches. NameFormatActionsProvider picks the subclass from the
 * identifier's shape, and Unknown throws instead of resolving.
 */
using Obvilix.Odyssey.ActiveDirectory;

namespace Obvilix.PrivilegeManager.Shared.ActiveDirectory;

public abstract class NameFormatActions : INameFormatActions
{
    /// <summary>
    /// The actions call back into this provider for every bind and search.
    /// </summary>
    protected readonly IDirectoryEntryProvider _directoryEntryProvider;

    public NameFormatActions(IDirectoryEntryProvider directoryEntryProvider)
    {
        _directoryEntryProvider = directoryEntryProvider;
    }

    public abstract IDirectoryEntry GetDirectoryEntry(string domain, string objectIdentifier, bool useGlobalCatalog);

    public class Unknown : NameFormatActions
    {
        public Unknown(IDirectoryEntryProvider directoryEntryProvider) : base(directoryEntryProvider)
        {
        }

        public override IDirectoryEntry GetDirectoryEntry(string domain, string objectIdentifier,
            bool useGlobalCatalog)
        {
            // Unknown is chosen for null or empty identifiers, so resolving them fails at once.
            throw new System.Exception("Unknown object type");
        }
    }

    public class GUID : NameFormatActions
    {
        public GUID(IDirectoryEntryProvider directoryEntryProvider) :
            base(directoryEntryProvider)
        {
        }

        public override IDirectoryEntry GetDirectoryEntry(string domain, string objectIdentifier,
            bool useGlobalCatalog)
        {
            // The <GUID=...> form binds the object by its GUID without a search; the directory is
            // contacted only when the entry is first used.
            return _directoryEntryProvider.CreateDirectoryEntry(
                ActiveDirectoryUtils.DomainLdapPath(domain, $"<GUID={objectIdentifier}>", useGlobalCatalog));
        }
    }

    public class SAMAccountName : NameFormatActions
    {
        public SAMAccountName(IDirectoryEntryProvider directoryEntryProvider) :
            base(directoryEntryProvider)
        {
        }

        public override IDirectoryEntry GetDirectoryEntry(string domain, string objectIdentifier,
            bool useGlobalCatalog)
        {
            // The search root is the domain's naming context, derived from the dotted domain name
            // by DomainDNStoDN.
            var ldapPath =
                ActiveDirectoryUtils.DomainLdapPath(domain, ActiveDirectoryUtils.DomainDNStoDN(domain),
                    useGlobalCatalog);
            // The identifier is passed through EscapeLDAPFilter before being spliced in; for
            // example "jdoe" gives "(&(sAMAccountName=jdoe))".
            var filter = "(&(sAMAccountName=" + ActiveDirectoryUtils.EscapeLDAPFilter(objectIdentifier) + "))";
            // Throws when no object or several objects match; otherwise the entry is opened from
            // the single result.
            var searchResult = _directoryEntryProvider.SearchSingle(ldapPath, filter);

            return searchResult.GetDirectoryEntry();
        }
    }

    public class DistinguishedName : NameFormatActions
    {
        public DistinguishedName(IDirectoryEntryProvider directoryEntryProvider) :
            base(directoryEntryProvider)
        {
        }

        public override IDirectoryEntry GetDirectoryEntry(string domain, string objectIdentifier,
            bool useGlobalCatalog)
        {
            // ParseLDAPPath builds the bind path from the given distinguished name or LDAP URL,
            // the domain and the catalog flag.
            return _directoryEntryProvider.CreateDirectoryEntry(
                ActiveDirectoryUtils.ParseLDAPPath(objectIdentifier, domain, useGlobalCatalog));
        }
    }

    public class CanonicalName : NameFormatActions
    {
        public CanonicalName(IDirectoryEntryProvider directoryEntryProvider) :
            base(directoryEntryProvider)
        {
        }

        public override IDirectoryEntry GetDirectoryEntry(string domain, string objectIdentifier,
            bool useGlobalCatalog)
        {
            throw new System.NotImplementedException();
        }
    }

    public class UserPrincipalName : NameFormatActions
    {
        public UserPrincipalName(IDirectoryEntryProvider directoryEntryProvider) :
            base(directoryEntryProvider)
        {
        }

        public override IDirectoryEntry GetDirectoryEntry(string domain, string objectIdentifier,
            bool useGlobalCatalog)
        {
            var ldapPath =
                ActiveDirectoryUtils.DomainLdapPath(domain, ActiveDirectoryUtils.DomainDNStoDN(domain),
                    useGlobalCatalog);
            var filter = "(&(userPrincipalName=" + ActiveDirectoryUtils.EscapeLDAPFilter(objectIdentifier) + "))";
            var searchResult = _directoryEntryProvider.SearchSingle(ldapPath, filter);

            return searchResult.GetDirectoryEntry();
        }
    }

    public class SID : NameFormatActions
    {
        public SID(IDirectoryEntryProvider directoryEntryProvider) : base(directoryEntryProvider)
        {
        }

        public override IDirectoryEntry GetDirectoryEntry(string domain, string objectIdentifier,
            bool useGlobalCatalog)
        {
            // The SID string is bound through the <SID=...> form, again with no search.
            return _directoryEntryProvider.CreateDirectoryEntry(
                ActiveDirectoryUtils.DomainLdapPath(domain, $"<SID={objectIdentifier}>", useGlobalCatalog));
        }
    }

    public class NETBIOSDomainAndSAMAccountName : NameFormatActions
    {
        public NETBIOSDomainAndSAMAccountName(IDirectoryEntryProvider directoryEntryProvider) :
            base(directoryEntryProvider)
        {
        }

        public override IDirectoryEntry GetDirectoryEntry(string domain, string objectIdentifier,
            bool useGlobalCatalog)
        {
            var ldapPath =
                ActiveDirectoryUtils.DomainLdapPath(domain, ActiveDirectoryUtils.DomainDNStoDN(domain),
                    useGlobalCatalog);

            // Splitting with a limit of two keeps everything after the first backslash:
            // "CORP\jdoe" gives "jdoe" and "A\b\c" gives "b\c". The prefix is dropped and the
            // search uses the domain argument instead. Index 1 exists because the provider picks
            // this class only for names containing a backslash.
            var samAccountName =
                ActiveDirectoryUtils.EscapeLDAPFilter(objectIdentifier.Split(new[] { '\\' }, 2)[1]);
            var filter = "(&(sAMAccountName=" + samAccountName + "))";
            var searchResult = _directoryEntryProvider.SearchSingle(ldapPath, filter);

            return searchResult.GetDirectoryEntry();
        }
    }
}
