using System;
using System.Linq;
using System.Text;

namespace Obvilix.PrivilegeManager.Shared.ActiveDirectory;

/// <summary>
/// Builds LDAP paths and filters and converts between domain name forms.
/// </summary>
public static class ActiveDirectoryUtils
{
    /// <summary>
    /// "corp.example" and "DC=corp,DC=example" give "LDAP://corp.example/DC=corp,DC=example"; the
    /// global catalog uses the GC provider instead.
    /// </summary>
    public static string DomainLdapPath(string domain, string objectPath, bool useGlobalCatalog)
    {
        return (useGlobalCatalog ? "GC" : "LDAP") + "://" + domain + "/" + objectPath;
    }

    /// <summary>
    /// DNS domain name to distinguished name: "corp.example" gives "DC=corp,DC=example".
    /// </summary>
    public static string DomainDNStoDN(string domain)
    {
        return string.Join(",", domain.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries).Select(part => "DC=" + part));
    }

    /// <summary>
    /// Distinguished name to DNS domain name: "dc=corp,dc=example" gives "corp.example"; parts
    /// other than DC are skipped.
    /// </summary>
    public static string DomainDNtoRDN(this string distinguishedName)
    {
        return string.Join(".", distinguishedName.Split(',')
            .Select(part => part.Trim())
            .Where(part => part.StartsWith("DC=", StringComparison.OrdinalIgnoreCase))
            .Select(part => part.Substring(3)));
    }

    /// <summary>
    /// Escapes the characters that have a meaning in an LDAP search filter (RFC 4515).
    /// </summary>
    public static string EscapeLDAPFilter(string value)
    {
        var escaped = new StringBuilder(value.Length);
        foreach (var c in value)
        {
            switch (c)
            {
                case '\\': escaped.Append(@"\5c"); break;
                case '*': escaped.Append(@"\2a"); break;
                case '(': escaped.Append(@"\28"); break;
                case ')': escaped.Append(@"\29"); break;
                case '\0': escaped.Append(@"\00"); break;
                default: escaped.Append(c); break;
            }
        }

        return escaped.ToString();
    }

    /// <summary>
    /// Puts a distinguished name, bare or as an ADsPath ("LDAP://server/CN=..."), under the given
    /// domain's server and provider.
    /// </summary>
    public static string ParseLDAPPath(string objectIdentifier, string domain, bool useGlobalCatalog)
    {
        var distinguishedName = objectIdentifier;
        var providerIndex = distinguishedName.IndexOf("://", StringComparison.Ordinal);
        if (providerIndex >= 0)
        {
            distinguishedName = distinguishedName.Substring(providerIndex + 3);
            var serverEnd = distinguishedName.IndexOf('/');
            // A server part comes before the first slash and holds no '='.
            if (serverEnd >= 0 && distinguishedName.IndexOf('=') > serverEnd)
            {
                distinguishedName = distinguishedName.Substring(serverEnd + 1);
            }
        }

        return DomainLdapPath(domain, distinguishedName, useGlobalCatalog);
    }

    /// <summary>
    /// The SID Windows gives a cloud directory object: the object id's 16 bytes read as four
    /// unsigned integers after S-1-12-1.
    /// </summary>
    public static string AadIdentifierToSid(string objectId)
    {
        var bytes = Guid.Parse(objectId).ToByteArray();
        return "S-1-12-1-" + string.Join("-", Enumerable.Range(0, 4).Select(i => BitConverter.ToUInt32(bytes, i * 4)));
    }
}
