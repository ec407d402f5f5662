/*
 * Resolves an input value at run time. GetValue walks the chain of node outputs back through
 * Previous until it reaches the entry whose NodeID equals SourceNode, then reads the named
 * parameter there. The chain passed in must already hold that node's output, otherwise an
 * exception is thrown. Copy and AreEqual cover SourceNode, OutputParameterName and Name.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
    /// <summary>
    /// Provides an input parameter's value by fetching it from another Node's output by name.
    /// </summary>
    [DataContract]
    public class OutputParameterMappingValueProvider : InputValueProviderBase
    {
        private Guid _sourceNode;
        /// <summary>
        /// A GUID of the node whose output parameters we are grabbing the value from.
        /// </summary>
        [DataMember]
        public Guid SourceNode
        {
            get { return _sourceNode; }
            set
            {
                _sourceNode = value;
                OnPropertyChanged("SourceNode");
            }
        }
        
        private string _outputParameterName;
        /// <summary>
        /// Always valid here; a missing source only shows up when GetValue runs.
        /// </summary>
        [IgnoreDataMember]
        public override bool IsValid { get => true; }

        /// <summary>
        /// The name of the output parameter to grab the value from.
        /// </summary>
        [DataMember]
        public string OutputParameterName
        {
            get { return _outputParameterName; }
            set
            {
                _outputParameterName = value;
                OnPropertyChanged("OutputParameterName");
            }
        }

        public override object GetValue(IChainedOutputParameters outputParameters)
        {
            IChainedOutputParameters outParams = outputParameters;
            // Walks only backwards from the entry passed in, so if the same node appears twice,
            // the entry nearest the start of the walk wins. A null chain throws on the first
            // NodeID read.
            while (!outParams.NodeID.Equals(SourceNode))
            {
                if( outParams.Previous == null )
                {
                    // Reaching the end of the chain without a match stops the walk with a general
                    // Exception.
                    throw new Exception("Failed to find matching NodeID");
                }
                else
                {
                    outParams = outParams.Previous;
                }
            }
            // With OutputParameterName "Step.Result", the full name is tried first and then
            // "Result"; a name without dots is simply tried twice. A null name throws here.
            string parameterName = OutputParameterName.Split('.').Last();
            if (outParams.Parameters.ContainsKey(OutputParameterName))
            {
                return outParams.Parameters[OutputParameterName];
            }
            else if(outParams.Parameters.ContainsKey(parameterName))
            {
                return outParams.Parameters[parameterName];
            }
            // Neither key matched; the message carries the full configured name.
            throw new System.Collections.Generic.KeyNotFoundException("OutputParameterMappingValueProvider(): Could not find output parameter named " + OutputParameterName);
        }

        public override IInputValueProvider Copy()
        {
            return new OutputParameterMappingValueProvider()
            {
                Name = Name,
                SourceNode = SourceNode,
                OutputParameterName = OutputParameterName
            };
        }

        public override bool AreEqual(IInputValueProvider obj) {
            OutputParameterMappingValueProvider o = obj as OutputParameterMappingValueProvider;

            if (o == null) return false;

            if (obj.Name != Name) return false;

            // Both the source node and the parameter name must match, not just Name.
            if (SourceNode != o.SourceNode) return false;

            if (OutputParameterName != o.OutputParameterName) return false;

            return true;
        }
    }
}
