/*
 * Wraps a System.Management object as an IObvilixCimInstance and, when constructed, copies each of
 * its properties into a case-insensitive dictionary of MelvoTroProperty wrappers. Path, ClassName
 * and Namespace read WMI system properties from the wrapped object each time they are called. The
 * indexer, enumeration and TryGetValue read only the dictionary built at construction.
 * MelvoTroProperty creates these instances for embedded objects and unwraps them when writing
 * values back, so the two classes call each other recursively.
 */
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace Obvilix.Core.Plugins.Base.Services.WmiImplementations
{
    internal sealed class MelvoTroInstance : IObvilixCimInstance
    {

        public ManagementBaseObject ManagementBaseObject { get; private set; }
        /// <summary>
        /// Set only by the ManagementObject constructor; instances built from embedded objects
        /// leave it null.
        /// </summary>
        public ManagementObject ManagementObject { get; private set; }

        public bool ClientOnly { get; private set; }
        public string Path
        {
            get
            {
                return ManagementBaseObject["__PATH"]?.ToString();
            }
        }

        public string ClassName
        {
            get
            {
                return ManagementBaseObject["__CLASS"]?.ToString();
            }
        }

        public string Namespace
        {
            get
            {
                return ManagementBaseObject["__NAMESPACE"]?.ToString();
            }
        }

        /// <summary>
        /// Keys ignore case, so "Name" and "name" find the same property.
        /// </summary>
        private readonly Dictionary<string, IObvilixCimProperty> _properties = new Dictionary<string, IObvilixCimProperty>(StringComparer.OrdinalIgnoreCase);

        public MelvoTroInstance(ManagementBaseObject o, bool clientOnly)
        {
            ManagementBaseObject = o;
            ClientOnly = clientOnly;
            PopulateProperties(o);
        }

        public MelvoTroInstance(ManagementObject o, bool clientOnly)
        {
            ManagementBaseObject = o;
            ManagementObject = o;
            ClientOnly = clientOnly;
            PopulateProperties(o);
        }

        /// <summary>
        /// Dictionary.Add throws if two property names differ only in letter case, because the keys
        /// ignore case.
        /// </summary>
        private void PopulateProperties(ManagementBaseObject o)
        {
            foreach (var i in o.Properties)
            {
                _properties.Add(i.Name, new MelvoTroProperty(i));
            }
        }

        /// <summary>
        /// Returns null instead of throwing when no property has this name.
        /// </summary>
        public IObvilixCimProperty this[string itemName]
        {
            get
            {
                if (!_properties.ContainsKey(itemName))
                {
                    return null;
                }
                return _properties[itemName];
            }
        }

        public IEnumerator<IObvilixCimProperty> GetEnumerator()
        {
            return _properties.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _properties.Values.GetEnumerator();
        }

        public void Dispose()
        {
            ManagementBaseObject?.Dispose();
            ManagementObject?.Dispose();
        }

        /// <summary>
        /// Returns false for a missing property, a null value, or a value whose runtime type is not
        /// T. For example, a UInt32 property holds a boxed uint, so TryGetValue&lt;int&gt; fails. A
        /// DateTime property holds a converted DateTime?, so TryGetValue&lt;DateTime&gt; succeeds
        /// whenever the date is set.
        /// </summary>
        public bool TryGetValue<T>(string propertyName, out T result)
        {
            IObvilixCimProperty v;
            if (_properties.TryGetValue(propertyName, out v))
            {
                // Check if the value is of type T
                if (v.Value is T value)
                {
                    result = value;
                    return true;
                }
            }

            result = default;
            return false;
        }
    }
}
