/*
 * Creates and searches directory entries from ADSI paths and resolves an object identifier in a
 * domain to an entry. GetDirectoryEntry turns a NetBIOS domain name into a dotted one through the
 * domain's RootDSE, asks the name-format provider for an action matching the identifier's shape,
 * and that action calls back into this provider to bind by path or to run SearchSingle. Each
 * Search opens its own searcher and root entry and disposes both before returning.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using Microsoft.Extensions.Logging;
using Obvilix.Odyssey.ActiveDirectory;

namespace Obvilix.PrivilegeManager.Shared.ActiveDirectory;

public class DirectoryEntryProvider : IDirectoryEntryProvider
{
    private readonly ILogger<DirectoryEntryProvider> _log;
    private readonly INameFormatActionsProvider _nameFormatActionsProvider;

    public DirectoryEntryProvider(INameFormatActionsProvider nameFormatActionsProvider,
        ILogger<DirectoryEntryProvider> log)
    {
        _log = log;
        _nameFormatActionsProvider = nameFormatActionsProvider;
    }

    public IDirectoryEntry CreateDirectoryEntry(string path)
    {
        _log.LogDebug("CreateDirectoryEntry(): Creating new directory using path: {Path}", path);
        // Constructing the native entry does not contact the directory; binding happens on first
        // property access or method call. The caller owns and disposes the returned wrapper.
        return new DirectoryEntry(new System.DirectoryServices.DirectoryEntry(path));
    }

    public bool Exists(string path)
    {
        return System.DirectoryServices.DirectoryEntry.Exists(path);
    }

    public IDirectoryEntry GetLocalComputer()
    {
        return CreateDirectoryEntry("WinNT://" + Environment.MachineName + ",computer");
    }

    /// <summary>
    /// The root entry made here is not disposed with the searcher (DirectorySearcher does not own
    /// it), so the caller disposes it.
    /// </summary>
    private DirectorySearcher GetSearcher(string path, string filter, string[] propertiesToLoad = null)
    {
        // The joined list is used only in the debug log; a null list logs as empty.
        var properties = propertiesToLoad == null ? string.Empty : string.Join(",", propertiesToLoad);

        var entry = new System.DirectoryServices.DirectoryEntry(path);

        _log.LogDebug(
            "GetSearcher(): Creating searcher. Path: {Path}, Filter: {filter}, Properties to load: {PropertiesToLoad}",
            path, filter, properties);

        // With a null property list the searcher returns all of an object's set attributes.
        return new DirectorySearcher(entry, filter, propertiesToLoad);
    }

    public List<IDirectoryEntrySearchResult> Search(string path, string filter, string[] propertiesToLoad = null,
        int? pageSize = null)
    {
        using var searcher = GetSearcher(path, filter, propertiesToLoad);
        // This is the entry created in GetSearcher; disposing it here meets the ownership rule
        // stated above.
        using var searchRoot = searcher.SearchRoot;

        // The default PageSize of zero requests no paging, so the server's size limit caps the
        // results; a positive value makes FindAll fetch page after page until all results are
        // read.
        if (pageSize.HasValue)
            searcher.PageSize = pageSize.Value;

        _log.LogDebug("Search(): Starting search. Page size: {Pagesize}", searcher.PageSize);

        var results = new List<IDirectoryEntrySearchResult>();

        // The using declarations dispose in reverse order at method exit: found, then searchRoot,
        // then searcher.
        using var found = searcher.FindAll();
        foreach (SearchResult result in found)
            results.Add(new DirectoryEntrySearchResult(result));

        _log.LogDebug("Search(): Found {Count} objects", results.Count);

        return results;
    }

    public IDirectoryEntrySearchResult SearchSingle(string path, string filter, string[] propertiesToLoad = null)
    {
        // No page size is passed, so this search is not paged.
        var results = Search(path, filter, propertiesToLoad);

        // Exactly one hit is required; for example two hits throw with the message "2 objects
        // found".
        var result = results.Count switch
        {
            0 => throw new Exception("Object not found"),
            1 => results[0],
            _ => throw new Exception($"{results.Count} objects found")
        };

        // ObjectGuid reads objectguid, so when propertiesToLoad is given it must include
        // objectguid or this line throws.
        _log.LogDebug("SearchSingle(): Found object. GUID: {GUID}", result.ObjectGuid);

        return result;
    }

    public string GetDomainRDNNameFromAD(string netBiosDomainName)
    {
        _log.LogDebug("GetDomainRDNNameFromAD(): Getting domain name. NETBIOS domain name: {NETBIOSDomainName}",
            netBiosDomainName);

        using var rootDse = CreateDirectoryEntry("LDAP://" + netBiosDomainName + "/RootDSE");

        _log.LogDebug("GetDomainRDNNameFromAD(): Root DSE path: {RootDSEPath}", rootDse.Path);

        // defaultNamingContext holds the domain's distinguished name, such as
        // "DC=corp,DC=example,DC=com", which is lowercased before DomainDNtoRDN converts it.
        var domain = rootDse.GetPropertyValue<string>("defaultNamingContext").ToLower()
            .DomainDNtoRDN();

        _log.LogDebug("GetDomainRDNNameFromAD(): DNS domain name: {DNSDomainName}", domain);

        return domain;
    }

    public IDirectoryEntry GetDirectoryEntry(string domain, string objectIdentifier, bool useGlobalCatalog = false,
        string[] propertiesToLoad = null)
    {
        // A domain with no dot is treated as a NetBIOS name: "CORP" is resolved through RootDSE,
        // while "corp.example.com" is used as given.
        if (!domain.Contains("."))
            domain = GetDomainRDNNameFromAD(domain);

        // The string overload picks the action from the identifier's shape and hands it this
        // provider for its own binding and searches.
        var nameFormat = _nameFormatActionsProvider.Create(objectIdentifier, this);

        _log.LogDebug(
            "GetDirectoryEntry(): Building directory entry. Domain: {Domain}, Object Identifier: {ObjectIdentifier}, Use Global Catalog: {UseGlobalCatalog}",
            domain, objectIdentifier, useGlobalCatalog);
        var entry = nameFormat.GetDirectoryEntry(domain, objectIdentifier, useGlobalCatalog);

        // A null or empty list skips RefreshCache and leaves the entry to load its properties on
        // first access.
        if (propertiesToLoad != null && propertiesToLoad.Length > 0)
            entry.RefreshCache(propertiesToLoad);

        return entry;
    }
}
