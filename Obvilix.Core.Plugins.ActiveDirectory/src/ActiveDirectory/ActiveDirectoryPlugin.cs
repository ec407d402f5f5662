/*
 * The Core "ActiveDirectory" plug-in (contract IActiveDirectoryPlugin): directory reads that scope and discovery
 * use. It works as the Right Click Tools AD plug-in does: a domain name becomes a DC= search base, listings run an
 * LDAP DirectorySearcher (paged) below it or below the OU given as its full DN, and single objects are found through
 * a PrincipalContext; PrincipalExtensions turn principals into the DTOs. Listings are streamed item by item.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Plugins.ActiveDirectory.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Extensions;
using Obvilix.Core.Plugins.Base.Services.Settings;

namespace Obvilix.Core.Plugins.ActiveDirectory;

public class ActiveDirectoryPlugin : IActiveDirectoryPlugin
{
    private const int PageSize = 1000;

    private readonly IReadOnlyPluginSettingProvider _settingProvider;
    private readonly ILogger<ActiveDirectoryPlugin> _logger;

    public ActiveDirectoryPlugin(ILogger<ActiveDirectoryPlugin> logger, IReadOnlyPluginSettingProvider settingProvider)
    {
        _logger = logger;
        _settingProvider = settingProvider;
    }

    #region Listings

    public async IAsyncEnumerable<ADGroupCore> GetADGroupsCore(string domain, IGenericCallback<ADGroupCore> callback, string subOu = "")
    {
        foreach (var result in Search(domain, subOu, "(objectCategory=group)", SearchScope.Subtree, "samaccountname", "distinguishedname", "name", "objectguid", "objectsid"))
        {
            var group = new ADGroupCore();
            FillPrincipalCore(group, result);
            yield return group;
        }

        await Task.CompletedTask;
    }

    public async IAsyncEnumerable<ADUserCore> GetADUsersCore(string domain, IGenericCallback<ADUserCore> callback, string subOu = "")
    {
        foreach (var result in Search(domain, subOu, "(&(objectCategory=person)(objectClass=user))", SearchScope.Subtree, "samaccountname", "distinguishedname", "name", "objectguid", "objectsid"))
        {
            var user = new ADUserCore();
            FillPrincipalCore(user, result);
            yield return user;
        }

        await Task.CompletedTask;
    }

    public async IAsyncEnumerable<ADComputerCore> GetADComputersCore(string domain, IGenericCallback<ADComputerCore> callback, string subOu = "")
    {
        bool useFqdn = await _settingProvider.UseFQDN();

        foreach (var result in Search(domain, subOu, "(objectCategory=computer)", SearchScope.Subtree, "samaccountname", "distinguishedname", "name", "objectguid", "objectsid", "dNSHostName"))
        {
            var computer = new ADComputerCore();
            FillPrincipalCore(computer, result);
            result.Properties.TryGetValue("dNSHostName", out string dnsHostName, 0);
            computer.FQDN = dnsHostName;
            computer.ComputerName = GetComputerName(computer.SamAccountName, dnsHostName, useFqdn);
            yield return computer;
        }
    }

    public async IAsyncEnumerable<ADContainer> GetADContainers(string domain, IGenericCallback<ADContainer> callback, string subOu = "", bool recurse = true, bool includeAdvancedFeatures = false)
    {
        foreach (var container in SearchContainers(domain, subOu, recurse, includeAdvancedFeatures))
        {
            yield return new ADContainer { DistinguishedName = container.DistinguishedName, Domain = container.Domain, Guid = container.Guid, Name = container.Name };
        }

        await Task.CompletedTask;
    }

    public async IAsyncEnumerable<ADContainerCore> GetADContainersCore(string domain, IGenericCallback<ADContainerCore> callback, string subOu = "", bool recurse = true, bool includeAdvancedFeatures = false)
    {
        foreach (var container in SearchContainers(domain, subOu, recurse, includeAdvancedFeatures))
        {
            yield return container;
        }

        await Task.CompletedTask;
    }

    /// <summary>
    /// Every membership in the domain: one row per group an account, computer or group is a member of (memberOf), and
    /// one for its primary group (PrimaryGroup = true; the group whose RID is the member's primaryGroupID).
    /// </summary>
    public async IAsyncEnumerable<ADGroupMemberCore> GetADGroupsAndMembers(string domain, IGenericCallback<ADGroupMemberCore> callback)
    {
        var groupsByRid = new Dictionary<int, string>();
        foreach (var result in Search(domain, "", "(objectCategory=group)", SearchScope.Subtree, "distinguishedname", "objectsid"))
        {
            if (result.Properties.TryGetValue("objectsid", out byte[] sid, 0) && result.Properties.TryGetValue("distinguishedname", out string dn, 0))
            {
                var value = new SecurityIdentifier(sid, 0).Value;
                groupsByRid[int.Parse(value.Substring(value.LastIndexOf('-') + 1))] = dn;
            }
        }

        foreach (var result in Search(domain, "", "(|(&(objectCategory=person)(objectClass=user))(objectCategory=computer)(objectCategory=group))", SearchScope.Subtree,
                     "objectguid", "objectclass", "memberof", "primarygroupid"))
        {
            Guid? memberGuid = null;
            if (result.Properties.TryGetValue("objectguid", out byte[] guid, 0))
            {
                memberGuid = new Guid(guid);
            }

            // objectClass lists the class chain, most specific last (top, person, ..., user, computer).
            var classes = result.Properties["objectclass"];
            var objectType = classes.Count > 0 ? classes[classes.Count - 1].ToString() : null;

            foreach (var group in result.Properties["memberof"].Cast<object>())
            {
                yield return new ADGroupMemberCore { GroupDistinguishedName = group.ToString(), MemberGuid = memberGuid, ObjectType = objectType };
            }

            if (result.Properties.TryGetValue("primarygroupid", out int primaryGroupId, 0) && groupsByRid.TryGetValue(primaryGroupId, out var primaryGroup))
            {
                yield return new ADGroupMemberCore { GroupDistinguishedName = primaryGroup, MemberGuid = memberGuid, ObjectType = objectType, PrimaryGroup = true };
            }
        }

        await Task.CompletedTask;
    }

    #endregion

    #region Group members

    public async IAsyncEnumerable<ADUser> GetADUsersInGroup(string domain, string group, IGenericCallback<ADUser> callback)
    {
        foreach (var user in GetMembers(domain, group, true, (UserPrincipal u) => u.ToADUser(domain)))
        {
            yield return user;
        }

        await Task.CompletedTask;
    }

    public async IAsyncEnumerable<ADUserCore> GetADUsersInGroupCore(string domain, string group, IGenericCallback<ADUserCore> callback)
    {
        foreach (var user in GetMembers(domain, group, true, (UserPrincipal u) => u.ToADUserCore(domain)))
        {
            yield return user;
        }

        await Task.CompletedTask;
    }

    public async IAsyncEnumerable<ADComputer> GetADComputersInGroup(string domain, string group, IGenericCallback<ADComputer> callback)
    {
        bool useFqdn = await _settingProvider.UseFQDN();

        foreach (var computer in GetMembers(domain, group, true, (ComputerPrincipal c) => c.ToADComputer(domain, useFqdn)))
        {
            yield return computer;
        }
    }

    public async IAsyncEnumerable<ADComputerCore> GetADComputersInGroupCore(string domain, string group, IGenericCallback<ADComputerCore> callback)
    {
        bool useFqdn = await _settingProvider.UseFQDN();

        foreach (var computer in GetMembers(domain, group, true, (ComputerPrincipal c) =>
                 {
                     var de = (DirectoryEntry)c.GetUnderlyingObject();
                     var dnsHostName = de.Properties["dNSHostName"].Count > 0 ? de.Properties["dNSHostName"][0].ToString() : null;
                     var core = c.ToADComputerCore(GetComputerName(c.SamAccountName, dnsHostName, useFqdn), domain);
                     core.FQDN = dnsHostName;
                     return core;
                 }))
        {
            yield return computer;
        }
    }

    /// <summary>
    /// The groups directly in the group (a recursive member listing expands nested groups instead of returning them).
    /// </summary>
    public async IAsyncEnumerable<ADGroup> GetADGroupsInGroup(string domain, string group, IGenericCallback<ADGroup> callback)
    {
        foreach (var member in GetMembers(domain, group, false, (GroupPrincipal g) => g.ToADGroup(domain)))
        {
            yield return member;
        }

        await Task.CompletedTask;
    }

    public async IAsyncEnumerable<ADGroupCore> GetADGroupsInGroupCore(string domain, string group, IGenericCallback<ADGroupCore> callback)
    {
        foreach (var member in GetMembers(domain, group, false, (GroupPrincipal g) => g.ToADGroupCore(domain)))
        {
            yield return member;
        }

        await Task.CompletedTask;
    }

    #endregion

    #region Single objects

    public Task TestActiveDirectoryServiceConnection(string domain, string proxyCertificate)
    {
        // Binding to the domain's root reads its attributes; an unreachable or unknown domain throws here.
        using (var entry = new DirectoryEntry("LDAP://" + DomainNameToLdapSuffix(domain)))
        {
            entry.RefreshCache();
        }

        return Task.CompletedTask;
    }

    public async Task<ADContainer> GetAdContainerByDistinguishedName(string domain, string distinguishedName)
    {
        var container = await GetAdContainerByDistinguishedNameCore(domain, distinguishedName);
        return new ADContainer { DistinguishedName = container.DistinguishedName, Domain = container.Domain, Guid = container.Guid, Name = container.Name };
    }

    public Task<ADContainerCore> GetAdContainerByDistinguishedNameCore(string domain, string distinguishedName)
    {
        return Task.FromResult(FindContainer(domain, $"(&(distinguishedName={EscapeLdapFilterValue(distinguishedName)}){ContainerFilter})"));
    }

    public Task<ADContainerCore> GetAdContainerByObjectGuidCore(string domain, Guid objectGuid)
    {
        return Task.FromResult(FindContainer(domain, $"(&(objectGUID={ConvertToFilter(objectGuid)}){ContainerFilter})"));
    }

    public Task<ADGroup> GetAdGroupByDistinguishedName(string domain, string distinguishedName)
    {
        return Task.FromResult(FindGroup(domain, IdentityType.DistinguishedName, distinguishedName, g => g.ToADGroup(domain)));
    }

    public Task<ADGroupCore> GetAdGroupByDistinguishedNameCore(string domain, string distinguishedName)
    {
        return Task.FromResult(FindGroup(domain, IdentityType.DistinguishedName, distinguishedName, g => g.ToADGroupCore(domain)));
    }

    public Task<ADGroupCore> GetAdGroupByObjectGuidCore(string domain, Guid objectGuid)
    {
        return Task.FromResult(FindGroup(domain, IdentityType.Guid, objectGuid.ToString(), g => g.ToADGroupCore(domain)));
    }

    #endregion

    #region Helpers

    private const string ContainerFilter = "(|(objectClass=organizationalUnit)(objectClass=container))";

    /// <summary>
    /// Runs an LDAP search below the domain root, or below <paramref name="subOu"/> (a full DN) when one is given.
    /// </summary>
    private IEnumerable<SearchResult> Search(string domain, string subOu, string filter, SearchScope scope, params string[] properties)
    {
        var basePath = string.IsNullOrEmpty(subOu) ? DomainNameToLdapSuffix(domain) : subOu;
        _logger?.LogDebug("Searching {Filter} below {Base}", filter, basePath);

        using (var entry = new DirectoryEntry("LDAP://" + basePath))
        using (var searcher = new DirectorySearcher(entry))
        {
            searcher.PageSize = PageSize;
            searcher.Filter = filter;
            searcher.SearchScope = scope;
            searcher.ReferralChasing = ReferralChasingOption.All;
            searcher.PropertiesToLoad.AddRange(properties);

            using (var results = searcher.FindAll())
            {
                foreach (SearchResult result in results)
                {
                    yield return result;
                }
            }
        }
    }

    /// <summary>
    /// OUs and containers below the base (one level, or the whole subtree with <paramref name="recurse"/>), and the
    /// base itself. Without <paramref name="includeAdvancedFeatures"/> the objects that directory tools show only in
    /// their advanced view (showInAdvancedViewOnly) are left out.
    /// </summary>
    private IEnumerable<ADContainerCore> SearchContainers(string domain, string subOu, bool recurse, bool includeAdvancedFeatures)
    {
        var filter = includeAdvancedFeatures ? ContainerFilter : $"(&{ContainerFilter}(!(showInAdvancedViewOnly=TRUE)))";

        foreach (var result in Search(domain, subOu, filter, recurse ? SearchScope.Subtree : SearchScope.OneLevel, "name", "distinguishedname", "objectguid"))
        {
            yield return ToContainer(domain, result);
        }

        foreach (var result in Search(domain, subOu, "(objectClass=*)", SearchScope.Base, "name", "distinguishedname", "objectguid"))
        {
            yield return ToContainer(domain, result);
        }
    }

    private ADContainerCore FindContainer(string domain, string filter)
    {
        var result = Search(domain, "", filter, SearchScope.Subtree, "name", "distinguishedname", "objectguid").FirstOrDefault();
        if (result == null)
        {
            throw new Exception("AD container not found.");
        }

        return ToContainer(domain, result);
    }

    private static ADContainerCore ToContainer(string domain, SearchResult result)
    {
        result.Properties.TryGetValue("distinguishedname", out string distinguishedName, 0);
        result.Properties.TryGetValue("name", out string name, 0);
        var container = new ADContainerCore { DistinguishedName = distinguishedName, Domain = domain, Name = name };
        if (result.Properties.TryGetValue("objectguid", out byte[] guid, 0))
        {
            container.Guid = new Guid(guid);
        }

        return container;
    }

    private static void FillPrincipalCore(ADPrincipalCore principal, SearchResult result)
    {
        result.Properties.TryGetValue("distinguishedname", out string distinguishedName, 0);
        result.Properties.TryGetValue("name", out string name, 0);
        result.Properties.TryGetValue("samaccountname", out string samAccountName, 0);
        principal.DistinguishedName = distinguishedName;
        principal.Name = name;
        principal.SamAccountName = samAccountName;
        if (result.Properties.TryGetValue("objectguid", out byte[] guid, 0))
        {
            principal.Guid = new Guid(guid);
        }

        if (result.Properties.TryGetValue("objectsid", out byte[] sid, 0))
        {
            principal.Sid = new SecurityIdentifier(sid, 0).Value;
        }
    }

    private List<T> GetMembers<TPrincipal, T>(string domain, string group, bool recurse, Func<TPrincipal, T> convert)
        where TPrincipal : Principal
    {
        using (var context = new PrincipalContext(ContextType.Domain, domain))
        using (var groupPrincipal = GroupPrincipal.FindByIdentity(context, GetSamAccountName(group)))
        {
            if (groupPrincipal == null)
            {
                throw new Exception("Failed to find group: " + group);
            }

            using (var members = groupPrincipal.GetMembers(recurse))
            {
                return members.OfType<TPrincipal>().Select(convert).ToList();
            }
        }
    }

    private static T FindGroup<T>(string domain, IdentityType identityType, string identity, Func<GroupPrincipal, T> convert)
    {
        using (var context = new PrincipalContext(ContextType.Domain, domain))
        using (var group = GroupPrincipal.FindByIdentity(context, identityType, identity))
        {
            if (group == null)
            {
                throw new Exception("AD group not found.");
            }

            return convert(group);
        }
    }

    /// <summary>corp.example becomes DC=corp,DC=example.</summary>
    private static string DomainNameToLdapSuffix(string domainName)
    {
        return string.Join(",", domainName.Split('.').Select(part => "DC=" + part));
    }

    /// <summary>CORP\jdoe gives jdoe; a name without a backslash is returned unchanged.</summary>
    private static string GetSamAccountName(string samAccountName)
    {
        return samAccountName.Contains("\\") ? samAccountName.Split('\\')[1] : samAccountName;
    }

    private static string GetComputerName(string samAccountName, string fqdn, bool useFqdn)
    {
        if (useFqdn && !string.IsNullOrEmpty(fqdn))
        {
            return fqdn;
        }

        return samAccountName?.Replace("$", "");
    }

    /// <summary>objectGUID is binary: each byte becomes \xx, in Guid.ToByteArray order.</summary>
    private static string ConvertToFilter(Guid objectGuid)
    {
        return string.Concat(objectGuid.ToByteArray().Select(b => $@"\{b:X2}"));
    }

    /// <summary>Escapes the characters that have a meaning in an LDAP filter value (RFC 4515).</summary>
    private static string EscapeLdapFilterValue(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return value;
        }

        var sb = new StringBuilder();
        foreach (char c in value)
        {
            switch (c)
            {
                case '\\': sb.Append(@"\5c"); break;
                case '*': sb.Append(@"\2a"); break;
                case '(': sb.Append(@"\28"); break;
                case ')': sb.Append(@"\29"); break;
                case '\0': sb.Append(@"\00"); break;
                default: sb.Append(c); break;
            }
        }

        return sb.ToString();
    }

    #endregion
}
