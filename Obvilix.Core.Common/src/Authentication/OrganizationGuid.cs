/*
 * Wraps an organization's Guid for data-contract serialization with value equality. Equals,
 * GetHashCode and the == and != operators all compare only Value, so two separate instances
 * holding the same Guid match and act as one dictionary key.
 */
using System.Runtime.Serialization;

namespace Obvilix.Core.Common.Authentication;

[DataContract]
public class OrganizationGuid : IEquatable<OrganizationGuid>
{
    public OrganizationGuid(Guid value)
    {
        Value = value;
    }
    
    /// <summary>
    /// Leaves Value at its default until the settable property is assigned.
    /// </summary>
    public OrganizationGuid()
    {
        
    }

    [DataMember]
    public Guid Value { get; set; }

    public override int GetHashCode() => Value.GetHashCode();

    public override bool Equals(object obj) => obj is OrganizationGuid guid && Value.Equals(guid.Value);
    
    public bool Equals(OrganizationGuid? other) => other is not null && Value == other.Value;

    /// <summary>
    /// Null equals only null, so a == null is true exactly when a is null; non-null instances
    /// compare by Value.
    /// </summary>
    private static bool Equals(OrganizationGuid? a, OrganizationGuid? b)
    {
        if (a is null) return b is null;
        if (b is null) return false;
        return a.Value == b.Value;
    }
    
    public static bool operator ==(OrganizationGuid? a, OrganizationGuid? b) => Equals(a, b);
    public static bool operator !=(OrganizationGuid? a, OrganizationGuid? b) => !Equals(a, b);

    /// <summary>
    /// Prints the bare Guid text with no wrapper name.
    /// </summary>
    public override string ToString() => Value.ToString();
}
