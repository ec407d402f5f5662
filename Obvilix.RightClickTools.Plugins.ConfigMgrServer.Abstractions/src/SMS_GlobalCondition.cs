using Obvilix.Core.Plugins.Base.Abstractions;

using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    ///     Represents global conditions that are features built into Configuration Manager that can be referenced in the requirement rules of OS deployment task sequences,
    ///     deployment types, and packages.
    /// </summary>
    [DataContract]
    public class SMS_GlobalCondition : SMS_ConfigurationItemLatestBaseClass, IObvilixPluginResult
    {
        /// <summary>
        /// Indicates if the condition is read only.
        /// </summary>
        [DataMember]
        public bool? IsReadOnly { get; set; }
        /// <summary>
        /// Indicates the condition type.
        /// </summary>
        [DataMember]
        public GlobalConditionType? GlobalConditionType { get; set; }
        
        /// <summary>
        /// The name of the data type.
        /// </summary>
        [DataMember]
        public string DataType { get; set; }
    }
}
