/*
 * Serializable directory container, identified by distinguished name and by a Guid that is not
 * nullable, unlike the nullable Guid on principals.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.ActiveDirectory.Abstractions
{
    [DataContract]
    public class ADContainer : IObvilixPluginResult
    {
        [DataMember]
        public string DistinguishedName { get; set; }

        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public Guid Guid { get; set; }

        [DataMember]
        public string Name { get; set; }

    }
}
