/*
 * Describes an image package as a plugin result: SMS_PackageBaseClass plus three string members
 * for alternate content providers, disk layout and image property.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_ImagePackage : SMS_PackageBaseClass, IObvilixPluginResult
    {
        [DataMember]
        public string AlternateContentProviders { get; set; }

        [DataMember]
        public string ImageDiskLayout { get; set; }

        [DataMember]
        public string ImageProperty { get; set; }
    }
}
