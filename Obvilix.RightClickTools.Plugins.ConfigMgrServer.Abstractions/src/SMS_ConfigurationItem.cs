using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Configuration Item
    /// </summary>
    [DataContract]
    public class SMS_ConfigurationItem : SMS_ConfigurationItemLatestBaseClass
    {
        /// <summary>
        /// Is this CI Broken
        /// </summary>
        [DataMember]
        public bool? IsBroken { get; set; }

        /// <summary>
        /// Is this CI a Child CI
        /// </summary>
        [DataMember]
        public bool? IsChild { get; set; }
    }
}
