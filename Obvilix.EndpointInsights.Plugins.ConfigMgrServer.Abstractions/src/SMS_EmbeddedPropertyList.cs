using Obvilix.Core.Plugins.Base.Abstractions;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// WMI class SMS_EmbeddedPropertyList
    /// </summary>
    [DataContract]
    public class SMS_EmbeddedPropertyList : IObvilixPluginResult
    {
        /// <summary>
        /// Indicates the type of item this object is embedded in.
        /// </summary>
        /// <remarks>
        /// For example: SMS_Advertisement.
        /// </remarks>
        [DataMember]
        public string ItemType { get; set; }

        /// <summary>
        /// Indicates the name used to describe the contents of the property list's PropertyListValues array. This name corresponds to the class name in the provider schema that describes the properties in this list.
        /// </summary>
        /// <remarks>
        /// For example, when used to store site system roles on a site system, this value would be SMS_SSEmbPropertyList_SCIUsage.
        /// </remarks>
        [DataMember]
        public string PropertyListName { get; set; }

        /// <summary>
        /// Array of strings that represent the values unique to each instance of the class that this property list describes.
        /// </summary>
        /// <remarks>
        /// When this class is used to store site system roles, the values array contains the site system role name, followed by the RoleType saved as a string (1, 2, 4, or 8).
        /// 
        /// If a site system role has SSL enabled, an additional item will be added to the array that contains the state of SSL on the site system.
        /// </remarks>
        [DataMember]
        public IEnumerable<string> Values { get; set; }
    }
}
