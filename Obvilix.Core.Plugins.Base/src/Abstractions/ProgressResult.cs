using System;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.Base.Abstractions
{
    /// <summary>
    /// The result of an Asynchronous operation on the Progress object of an action.
    /// </summary>
    [DataContract]
    [SkipBuilderOutputParameters]
    public class ProgressResult : IObvilixPluginResult
    {
        /// <summary>
        /// The value of the progress so far.
        /// </summary>
        /// <value>
        /// The value of the progress so far.
        /// </value>
        [DataMember]
        public int Value { get; set; }

        /// <summary>
        /// The maximum value the progress can be. (like 100%)
        /// </summary>
        /// <value>
        /// The maximum.
        /// </value>
        [DataMember]
        public int Maximum { get; set; }

        /// <summary>
        /// The progress text.
        /// </summary>
        /// <value>
        /// The progress text.
        /// </value>
        [DataMember]
        public string ProgressText { get; set; }

        /// <summary>
        /// The header text.
        /// </summary>
        /// <value>
        /// The header text.
        /// </value>
        [DataMember]
        public string HeaderText { get; set; }

        /// <summary>
        /// The node's unique identifier
        /// </summary>
        /// <value>
        /// The node's unique identifier.
        /// </value>
        [DataMember]
        public Guid NodeId { get; set; }

        /// <summary>
        /// The run's unique identifier
        /// </summary>
        /// <value>
        /// The run's unique identifier.
        /// </value>
        [DataMember]
        public Guid RunId { get; set; }
    }
}
