/*
 * Wraps a System.DirectoryServices.DirectoryEntry behind IDirectoryEntry so callers can read and
 * write directory properties, walk to parent, child and group-member entries, and call ADSI
 * methods without touching the framework type. Navigation members wrap each related native entry
 * in a new instance of this class. Edits made through AddPropertyValue and Put stay in the entry's
 * property cache until CommitChanges writes them back, and disposing the wrapper disposes the
 * wrapped entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Security.Principal;
using Obvilix.Odyssey.Common;

namespace Obvilix.PrivilegeManager.Shared.ActiveDirectory;

public class DirectoryEntry : IDirectoryEntry, IDisposable
{
    private readonly System.DirectoryServices.DirectoryEntry _entry;

    /// <summary>
    /// The wrapper takes ownership of the passed entry, since Dispose disposes it.
    /// </summary>
    public DirectoryEntry(System.DirectoryServices.DirectoryEntry directoryEntry)
    {
        _entry = directoryEntry;
    }

    public bool HasProperty(string propertyName)
    {
        return _entry.Properties.Contains(propertyName);
    }

    public T GetPropertyValue<T>(string propertyName)
    {
        // Reads the Value of the named property from the property cache and converts it with
        // ConvertTo; reading the cache binds the entry on first access.
        return _entry.Properties[propertyName].Value.ConvertTo<T>();
    }

    public void RefreshCache(params string[] propertiesToLoad)
    {
        // Loads just the named properties into the cache; computed attributes such as tokenGroups
        // only appear after being requested here by name.
        _entry.RefreshCache(propertiesToLoad);
    }

    public IDirectoryEntry FindChild(string name, string schemaClassName)
    {
        var child = _entry.Children.Find(name, schemaClassName);
        if (child == null) return null;
        return new DirectoryEntry(child);
    }

    public IDirectoryEntry AddChild(string name, string schemaClassName)
    {
        var child = _entry.Children.Add(name, schemaClassName);
        return new DirectoryEntry(child);
    }

    public IEnumerable<IDirectoryEntry> Members
    {
        get
        {
            // Calls the ADSI Members method through late binding and enumerates the result as a
            // plain IEnumerable of native objects. Being an iterator, nothing runs until
            // enumeration starts, and each new enumeration calls Members again.
            var members = _entry.Invoke("Members", null);

            foreach (var member in (IEnumerable)members)
                yield return new DirectoryEntry(new System.DirectoryServices.DirectoryEntry(member));
        }
    }

    public void AddPropertyValue(string propertyName, object value)
    {
        _entry.Properties[propertyName].Add(value);
    }

    public void Add(string name)
    {
        _entry.Invoke("Add", name);
    }

    public void Remove(string name)
    {
        _entry.Invoke("Remove", name);
    }

    public void SetPassword(string password)
    {
        _entry.Invoke("SetPassword", password);
    }

    public void Put(string key, object value)
    {
        // Put through ADSI only changes the cache, so CommitChanges must follow for the value to
        // reach the directory.
        _entry.Invoke("Put", key, value);
    }

    public void CommitChanges()
    {
        _entry.CommitChanges();
    }

    public bool IsMember(string name)
    {
        // The cast assumes the ADSI IsMember call returns a boolean.
        return (bool)_entry.Invoke("IsMember", name);
    }

    public string Path
    {
        get => _entry.Path;
        set => _entry.Path = value;
        
    }

    public string Name => _entry.Name;
    public Guid Guid => _entry.Guid;

    public IDirectoryEntry Parent
    {
        get
        {
            var parent = _entry.Parent;
            if (parent == null) return null;
            return new DirectoryEntry(parent);
        }
    }

    public IEnumerable<IDirectoryEntry> Children
    {
        get
        {
            foreach (System.DirectoryServices.DirectoryEntry entry in _entry.Children)
                yield return new DirectoryEntry(entry);
        }
    }

    public string SchemaClassName => _entry.SchemaClassName;
    /// <summary>
    /// objectsid is stored as a binary SID; offset 0 reads it from the start of the array and
    /// ToString gives the S-1-... string form. The property must already be in the cache.
    /// </summary>
    public string ObjectSid => new SecurityIdentifier((byte[])_entry.Properties["objectsid"].Value, 0).ToString();
    public Guid ObjectGuid => new Guid((byte[])_entry.Properties["objectguid"].Value);

    public IEnumerable<string> TokenGroupSIDs
    {
        get
        {
            // tokengroups holds one binary SID per group and is only present after RefreshCache
            // has loaded tokenGroups; each value is yielded in string form.
            foreach (byte[] id in _entry.Properties["tokengroups"])
                yield return new SecurityIdentifier(id, 0).ToString();
        }
    }

    #region IDisposable

    /// <summary>
    /// Set after the first Dispose so later calls do nothing.
    /// </summary>
    private bool disposedValue;

    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            // Only the explicit Dispose path disposes the wrapped entry; the false path leaves it
            // alone.
            if (disposing)
                _entry.Dispose();

            disposedValue = true;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}
