using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.Registry.Abstractions;

/// <summary>
/// Represents a named registry value, which extends a normal registry value with an added name property that makes
/// this value unique to other values with the same category and key.
/// </summary>
[DataContract]
public class NamedRegistryValue : RegistryValue
{
    /// <summary>
	/// Gets and sets the name of the registry value.
	/// </summary>
	[DataMember]
    public string Name { get; set; }
}
