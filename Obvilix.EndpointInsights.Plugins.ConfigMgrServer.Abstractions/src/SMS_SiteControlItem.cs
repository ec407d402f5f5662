using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// WMI class SMS_SiteControlItem
    /// </summary>
    [DataContract]
    public class SMS_SiteControlItem : IObvilixPluginResult
    {
        /// <summary>
        /// Indicates the type of site control file this object represents.
        /// </summary>
        [DataMember]
        public uint? FileType { get; set; }

        /// <summary>
        /// Indicates the name of the file in the site control file database.
        /// </summary>
        [DataMember]
        public string ItemName { get; set; }

        /// <summary>
        /// Indicates the type of site control file this object represents.
        /// </summary>
        [DataMember]
        public string ItemType { get; set; }

        /// <summary>
        /// Indicates the site code of the site that owns this file.
        /// </summary>
        [DataMember]
        public string SiteCode { get; set; }
    }
}
