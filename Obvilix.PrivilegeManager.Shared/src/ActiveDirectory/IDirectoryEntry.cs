using System;
using System.Collections.Generic;

namespace Obvilix.PrivilegeManager.Shared.ActiveDirectory;

/// <summary>
/// A directory object (LDAP or WinNT) as the agent reads and changes it. Disposing it disposes the
/// wrapped entry.
/// </summary>
public interface IDirectoryEntry : IDisposable
{
    string Path { get; }
    string Name { get; }
    string SchemaClassName { get; }
    string ObjectSid { get; }
    IEnumerable<IDirectoryEntry> Children { get; }
    IEnumerable<IDirectoryEntry> Members { get; }

    T GetPropertyValue<T>(string propertyName);
    void RefreshCache(params string[] propertiesToLoad);
    IDirectoryEntry FindChild(string name, string schemaClassName);
    IDirectoryEntry AddChild(string name, string schemaClassName);
    void AddPropertyValue(string propertyName, object value);
    void Add(string name);
    void Remove(string name);
    bool IsMember(string name);
    void SetPassword(string password);
    void Put(string key, object value);
    void CommitChanges();
}
