using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// WMI class SMS_EmbeddedProperty
    /// </summary>
    [DataContract]
    public class SMS_EmbeddedProperty : IObvilixPluginResult
    {
        /// <summary>
        /// Indicates the type of item this object is embedded in.
        /// </summary>
        [DataMember]
        public string ItemType { get; set; }

        /// <summary>
        /// Indicates the name of the property.
        /// </summary>
        [DataMember]
        public string PropertyName { get; set; }

        /// <summary>
        /// Numeric value of the property.
        /// </summary>
        [DataMember]
        public uint? Value { get; set; }

        /// <summary>
        /// First string value of the property.
        /// </summary>
        [DataMember]
        public string Value1 { get; set; }

        /// <summary>
        /// Second string value of the property.
        /// </summary>
        [DataMember]
        public string Value2 { get; set; }
    }
}
