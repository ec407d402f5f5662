/*
 * Wraps a System.DirectoryServices directory entry behind IDirectoryEntry and passes property
 * reads, cache refreshes, child lookup and creation, and commits through to the wrapped object.
 * Group and password operations go through Invoke, which calls the named method on the entry's
 * native directory object. Children, parent, members, and found or added children all come back
 * wrapped in new instances of this class. GetGroupMemberships refreshes the object SID, token
 * groups and canonical name first, then reads them through ObjectSid, GetPropertyValue and
 * TokenGroupSIDs.
 */
using Obvilix.Odyssey.Dto.ActiveDirectory;
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Security.Principal;
using Obvilix.Odyssey.Common;

namespace Obvilix.Odyssey.ActiveDirectory
{
    [ExcludeFromCodeCoverage]
    public class DirectoryEntry : IDirectoryEntry, IDisposable
    {
        /// <summary>
        /// Owned by this wrapper: Dispose(true) disposes it.
        /// </summary>
        private readonly global::System.DirectoryServices.DirectoryEntry _entry;
        private bool disposedValue;
        /// <summary>
        /// Null means the SID has not been read yet; an empty string means the first read found no
        /// usable SID.
        /// </summary>
        private string _objectSid;

        public DirectoryEntry(global::System.DirectoryServices.DirectoryEntry directoryEntry)
        {
            _entry = directoryEntry;
        }

        public bool HasProperty(string propertyName)
        {
            return _entry.Properties.Contains(propertyName);
        }

        public T GetPropertyValue<T>(string propertyName)
        {
            // Value is null when the property has no values, the single object when it has one,
            // and an object array when it has several.
            var propertyValue = _entry.Properties[propertyName].Value;
            return propertyValue.ConvertTo<T>();
        }

        public void RefreshCache(params string[] propertiesToLoad)
        {
            _entry.RefreshCache(propertiesToLoad);
        }

        public IDirectoryEntry FindChild(string name, string schemaClassName)
        {
            var adEntry = _entry.Children.Find(name, schemaClassName);
            if (adEntry != null)
            {
                return new DirectoryEntry(adEntry);
            }

            return null;
        }

        public IDirectoryEntry AddChild(string name, string schemaClassName)
        {
            // The new child exists only in the local cache until CommitChanges is called on the
            // returned entry.
            var adEntry = _entry.Children.Add(name, schemaClassName);
            return new DirectoryEntry(adEntry);
        }

        public IEnumerable<IDirectoryEntry> Members
        {
            get
            {
                // Runs only when enumeration starts, and again on each new enumeration, because
                // the getter is an iterator.
                var extendedEntry = (global::System.Collections.IEnumerable)_entry.Invoke("Members", null);
                foreach (var entryMember in extendedEntry)
                {
                    yield return new DirectoryEntry(new global::System.DirectoryServices.DirectoryEntry(entryMember));
                }
            }
        }

        public void AddPropertyValue(string propertyName, object value)
        {
            // Added values are staged locally and are not written until CommitChanges.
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
            _entry.Invoke("Put", key, value);
        }

        public void CommitChanges()
        {
            _entry.CommitChanges();
        }

        public bool IsMember(string name)
        {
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
                if (_entry.Parent != null)
                {
                    return new DirectoryEntry(_entry.Parent);
                }

                return null;
            }
        }

        public IEnumerable<IDirectoryEntry> Children
        {
            get
            {
                // Select is deferred, so each enumeration creates fresh wrappers.
                return _entry.Children.AsEnumerable<global::System.DirectoryServices.DirectoryEntry>().Select(x => new DirectoryEntry(x));
            }
        }

        public string SchemaClassName => _entry.SchemaClassName;

        public string ObjectSid
        {
            get
            {
                if (_objectSid != null)
                {
                    return _objectSid;
                }

                try
                {
                    if (_entry.Properties.Contains("objectsid"))
                    {
                        var raw = _entry.Properties["objectsid"].Value as byte[];
                        // Checking the length against the SecurityIdentifier limits keeps a
                        // malformed value from making the constructor throw.
                        if (raw is not null &&
                            raw.Length >= SecurityIdentifier.MinBinaryLength &&
                            raw.Length <= SecurityIdentifier.MaxBinaryLength)
                        {
                            _objectSid = new SecurityIdentifier(raw, 0).ToString();
                        }
                    }
                }
                catch
                {
                    throw;
                }

                // Storing the empty string means a missing or invalid SID is looked up only once.
                return _objectSid ??= string.Empty;
            }
        }

        /// <summary>
        /// Casts the raw objectguid value to a byte array and builds a Guid from its bytes.
        /// </summary>
        public Guid ObjectGuid => new((byte[])_entry.Properties["objectguid"].Value);

        public IEnumerable<string> TokenGroupSIDs => _entry.Properties["tokengroups"].AsEnumerable<byte[]>().Select(x => new SecurityIdentifier(x, 0).ToString());
        public List<ADObject> GetGroupMemberships()
        {
            var returnValue = new List<ADObject>();
            // tokengroups is a constructed attribute that is loaded only when it is named
            // explicitly, so this refresh must come before TokenGroupSIDs is read. An ObjectSid
            // value cached earlier is not replaced by this refresh.
            _entry.RefreshCache(["objectsid", "tokengroups", "canonicalname"]);
            var canonicalname = GetPropertyValue<string>("canonicalname");
            // An unrecognised schema class, such as "contact", becomes (ADObjectType)(-1).
            var adType = SchemaClassName switch
            {
                "user" => ADObjectType.Account,
                "organizationalUnit" => ADObjectType.OU,
                "group" => ADObjectType.Group,
                "domain" => ADObjectType.Domain,
                "computer" => ADObjectType.Computer,
                _ => (ADObjectType)(-1),
            };
            // The entry itself comes first in the list, followed by one Group entry per token
            // group. Each group entry uses its SID string as both the identifier and the name.
            returnValue.Add(new ADObject(ObjectSid, canonicalname, adType));
            returnValue.AddRange(TokenGroupSIDs.Select(sid => new ADObject(sid, sid, ADObjectType.Group)));

            return returnValue;
        }

        protected virtual void Dispose(bool disposing)
        {
            // disposedValue makes repeated Dispose calls do nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    _entry.Dispose();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
