/*
 * Holds one node's output values for a single run, tagged with node and run IDs, with Previous
 * linking to earlier outputs so readers can walk the chain backwards.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph {
    [DataContract]
    public class BuilderActionOutputParameters : IObvilixPluginResult, IChainedOutputParameters {
        [DataMember]
        public Guid NodeID { get; set; }

        [DataMember]
        public Guid RunID { get; set; }

        [DataMember]
        public IChainedOutputParameters Previous { get; set; }

        /// <summary>
        /// Starts as an empty dictionary, so callers can look up keys without first creating it.
        /// </summary>
        [DataMember]
        public IDictionary<string, object> Parameters { get; set; } = new Dictionary<string, object>();
    }
}
