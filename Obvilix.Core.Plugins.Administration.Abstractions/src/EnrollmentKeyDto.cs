/*
 * Carries one enrollment key string as a serializable data contract, with the key property marked
 * sensitive.
 */
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.Plugins.Administration.Abstractions
{
    [DataContract]
    public class EnrollmentKeyDto
    {
        [SensitiveAttribute]
        [DataMember]
        public string Key { get; set; }
    }
}
