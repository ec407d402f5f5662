/*
 * Holds one Active Directory object for data-contract serialization: its identifier, name and
 * object type. Equality and hashing use only the identifier, so two instances with different names
 * or types are still equal. The constructors chain so that the identifier and name are set first,
 * then the type, either directly or mapped from a PrincipalType.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Obvilix.Odyssey.Dto.ActiveDirectory
{
    [DataContract]
    public class ADObject : ICloneable, IMember, IEquatable<ADObject>
    {
        [DataMember]
        public string ActiveDirectoryIdentifier { get; set; }
        [DataMember]
        public String Name { get; set; }
        [DataMember]
        public ADObjectType Type { get; set; }

        /// <summary>
        /// Always null and not a DataMember, so no serializer writes it.
        /// </summary>
        [JsonIgnore]
        public int? Id { get { return null; } }

        public const string SCHEMA_CLASS_USER = "user";
        public const string SCHEMA_CLASS_GROUP = "group";
        public const string SCHEMA_CLASS_COMPUTER = "computer";
        public const string SCHEMA_CLASS_DOMAIN = "domain";
        public const string SCHEMA_CLASS_OU = "organizationalUnit";

        public ADObject()
        { }

        public ADObject(string identifier, String name) 
            : this()
        {
            ActiveDirectoryIdentifier = identifier;
            Name = name;
        }

        public ADObject(string identifier, String name, ADObjectType type)
            : this(identifier, name)
        {
            Type = type;
        }

        public ADObject(string identifier, String name, PrincipalType type)
            : this(identifier, name)
        {
            Type = ToADObjectType(type);
        }

        public static ADObjectType ToADObjectType(PrincipalType principalType)
        {
            switch (principalType)
            {
                case PrincipalType.User:
                    return ADObjectType.User;
                case PrincipalType.Device:
                    return ADObjectType.Device;
                case PrincipalType.Group:
                    return ADObjectType.Group;
                default:
                    // User, Device and Group map to the same-named ADObjectType. Any other value,
                    // including an undefined cast integer, throws with that integer in the
                    // exception.
                    throw new InvalidEnumArgumentException(nameof(principalType), (int)principalType, typeof(PrincipalType));
            }
        }

        #region IEquatable<ADObject> implementation

        public virtual bool Equals(ADObject other)
        {
            // A null other gives false. Two objects whose identifiers are both null compare equal.
            return !ReferenceEquals(other, null) && ActiveDirectoryIdentifier == other.ActiveDirectoryIdentifier;
        }

        #endregion

        public override bool Equals(object obj)
        {
            // An argument of another type becomes null through the cast, so the result is false.
            return Equals(obj as ADObject);
        }

        public override int GetHashCode()
        {
            // A null identifier hashes to 0, which matches Equals treating null identifiers as
            // equal.
            return ActiveDirectoryIdentifier?.GetHashCode() ?? 0;
        }

        public object Clone()
        {
            // Shallow copy; the shown members are strings or an enum, so the copy shares no
            // mutable state.
            return MemberwiseClone();
        }
    }
}
