// Stand-in for the ConfigMgr console SDK (Microsoft.ConfigurationManagement.ManagementProvider): a result object
// over an in-memory store. A row holds its class and property values; a selection holds rows. Callers in Obvilix.Core.ConsoleExtension take it
// as a parameter type; the host (or a test) builds it with the constructors below.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Microsoft.ConfigurationManagement.ManagementProvider
{
    public class ResultObjectBase : IResultObject
    {
        private readonly IReadOnlyList<IResultObject> _rows;
        private readonly Dictionary<string, IQueryPropertyItem> _properties = new Dictionary<string, IQueryPropertyItem>();

        /// <summary>One row of class <paramref name="objectClass"/> with the given property values.</summary>
        public ResultObjectBase(ConnectionManagerBase connectionManager, string objectClass, IDictionary<string, object> properties)
        {
            ConnectionManager = connectionManager;
            ObjectClass = objectClass;
            foreach (var property in properties)
            {
                _properties.Add(property.Key, new PropertyItem(property.Value));
            }

            _rows = new IResultObject[] { this };
        }

        /// <summary>A selection of rows; it has no properties of its own.</summary>
        public ResultObjectBase(ConnectionManagerBase connectionManager, IEnumerable<IResultObject> rows)
        {
            ConnectionManager = connectionManager;
            _rows = rows.ToList();
        }

        public int Count => _rows.Count;

        public ConnectionManagerBase ConnectionManager { get; }

        public string ObjectClass { get; }

        public IEnumerable<string> PropertyNames => _properties.Keys;

        public IQueryPropertyItem this[string propertyName] =>
            _properties.TryGetValue(propertyName, out var item) ? item : null;

        public IReadOnlyDictionary<string, IQueryPropertyItem> Properties => _properties;

        public IEnumerator<IResultObject> GetEnumerator() => _rows.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private sealed class PropertyItem : IQueryPropertyItem
        {
            public PropertyItem(object value)
            {
                ObjectValue = value;
            }

            public object ObjectValue { get; }

            public string StringValue => Convert.ToString(ObjectValue, CultureInfo.InvariantCulture);
        }
    }
}
