/*
 * Core counterpart of ADContainer with the same four members. It does not derive from ADContainer,
 * so a change to one type is not carried over to the other.
 */
using System;
namespace Obvilix.Core.Plugins.ActiveDirectory.Abstractions
{
    [System.Runtime.Serialization.DataContract]
    public class ADContainerCore : Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        [System.Runtime.Serialization.DataMember]
        public string DistinguishedName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Domain { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Guid Guid { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }

    }
}
