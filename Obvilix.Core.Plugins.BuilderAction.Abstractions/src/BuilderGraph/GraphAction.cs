/*
 * Describes one action node: which plugin action it names, its identity and label, and the
 * parameter lists it takes and produces, with optional X and Y coordinates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
    [DataContract]
    public class GraphAction : IObvilixPluginResult {
        [DataMember]
        public Guid UniqueID { get; set; }

        [DataMember]
        public string Plugin { get; set; }

        [DataMember]
        public string Action { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public IList<InputParameterBuilder> InputParameters { get; set; } = new List<InputParameterBuilder>();

        [DataMember]
        public IList<InputParameterBuilder> OutputParameters { get; set; } = new List<InputParameterBuilder>();

        [DataMember]
        public bool ShowResults { get; set; }

        /// <summary>
        /// EmitDefaultValue false leaves X and Y out of the serialized form when they are null, and
        /// they read back as null.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public double? X { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? Y { get; set; }

    }
}
