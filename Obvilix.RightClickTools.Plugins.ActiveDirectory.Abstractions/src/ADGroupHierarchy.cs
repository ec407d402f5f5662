/*
 * Extends the group shape with a parent's distinguished name, so a result can place a group inside
 * a hierarchy.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions {

    [DataContract]
    public class ADGroupHierarchy : ADGroup, IObvilixPluginResult {

        [DataMember]
        public string ParentDistinguishedName { get; set; }

    }

}
