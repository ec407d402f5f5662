using System;

namespace Obvilix.Core.Plugins.Base.Tools
{
    /// <summary>
    /// Maps a property of a result class to the WMI/CIM class property it is read from.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class ObvilixClassPropertyAttribute : Attribute
    {
        public ObvilixClassPropertyAttribute(string name, bool isKey)
        {
            Name = name;
            IsKey = isKey;
        }

        public string Name { get; }

        public bool IsKey { get; }

        /// <summary>
        /// The type of an embedded value (for example the element type of an array property).
        /// </summary>
        public Type EmbeddedType { get; set; }
    }
}
