/*
 * Wraps one search hit, reading the first value of the properties it returned and opening a full
 * directory entry for it on demand.
 */
using System;
using System.DirectoryServices;
using System.Security.Principal;
using Obvilix.Odyssey.Common;

namespace Obvilix.PrivilegeManager.Shared.ActiveDirectory;

public class DirectoryEntrySearchResult : IDirectoryEntrySearchResult
{
    private readonly SearchResult _result;

    public DirectoryEntrySearchResult(SearchResult result)
    {
        _result = result;
    }

    /// <summary>
    /// Both identifiers are binary and read from the first value, so they must be among the loaded
    /// properties.
    /// </summary>
    public string ObjectSid => new SecurityIdentifier((byte[])_result.Properties["objectsid"][0], 0).ToString();
    public Guid ObjectGuid => new Guid((byte[])_result.Properties["objectguid"][0]);

    public bool HasProperty(string propertyName)
    {
        return _result.Properties.Contains(propertyName);
    }

    public T GetProperty<T>(string propertyName)
    {
        // Only the first value of a multi-valued property is converted.
        return _result.Properties[propertyName][0].ConvertTo<T>();
    }

    public string Path => _result.Path;
    
    public IDirectoryEntry GetDirectoryEntry()
    {
        // Opens a new entry bound to the result's path; the caller owns and disposes it.
        return new DirectoryEntry(_result.GetDirectoryEntry());
    }
}
