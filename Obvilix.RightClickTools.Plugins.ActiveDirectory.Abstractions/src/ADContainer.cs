/*
 * Identifies one directory container by distinguished name, domain, Guid and name, without
 * inheriting ADPrincipal.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions {

    [DataContract]
    public class ADContainer : IObvilixPluginResult {

        [DataMember]
        public string DistinguishedName { get; set; }

        [DataMember]
        public string Domain { get; set; }

        /// <summary>
        /// Not nullable here, unlike ADPrincipal.Guid.
        /// </summary>
        [DataMember]
        public Guid Guid { get; set; }

        [DataMember]
        public string Name { get; set; }

    }
}
