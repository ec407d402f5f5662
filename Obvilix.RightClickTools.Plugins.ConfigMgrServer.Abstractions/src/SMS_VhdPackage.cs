/*
 * VHD package record built on SMS_PackageBaseClass. It adds the alternate content providers and
 * two image description strings, all stored as plain unparsed strings.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_VhdPackage : SMS_PackageBaseClass, IObvilixPluginResult
    {
        #region PROPERTIES
        [DataMember]
        public string AlternateContentProviders { get; set; }
        [DataMember]
        public string ImageDiskLayout { get; set; }
        [DataMember]
        public string ImageProperty { get; set; }
        #endregion
    }
}
