/*
 * Serializable pair of registry data and its ObvilixRegistryValueKind, returned by GetValue; both
 * properties are DataContract members.
 */
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;

namespace Obvilix.Core.Plugins.Registry.Abstractions
{
    [DataContract]
    public class RegistryValue
    {
        [DataMember]
        public object Value { get; set; }

        [DataMember]
        public ObvilixRegistryValueKind Kind { get; set; }

        public RegistryValue()
        {
        }

        public RegistryValue(object value, ObvilixRegistryValueKind kind)
        {
            Value = value;
            Kind = kind;
        }

        public override string ToString()
        {
            // Yields null, not an empty string, when Value is null.
            return Value?.ToString();
        }
    }
}
