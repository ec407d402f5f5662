/*
 * Carries the data attached to one directed connection in the builder graph and has no behavior of
 * its own. The KnownType entries let the serializer restore the two predicate types through the
 * interface-typed Condition.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph {
    [DataContract]
    [KnownType(typeof(ParentPredicate))]
    [KnownType(typeof(LeafPredicate))]
    public class Edge {
        [DataMember]
        public Dictionary<string, string> ParameterMappings { get; set; }

        [DataMember]
        public IList<InputParameterBuilder> InputParameters { get; set; } = new List<InputParameterBuilder>();

        [DataMember]
        public IPredicate Condition { get; set; }

        [DataMember]
        public bool TriggerOnUserInterface { get; set; }
    }
}
