/*
 * Flat entry holding Id, ParentId, Name and a CmObjectType from the Core abstractions namespace;
 * it is a data contract but not a plugin result.
 */
using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class UserCollectionOrFolder
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string ParentId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public CmObjectType Type { get; set; }
    }
}
