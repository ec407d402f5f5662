/*
 * Extends the shared package record with two extra string members; every other field, and the
 * plugin result interface, come from SMS_PackageBaseClass.
 */
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_OperatingSystemInstallPackage : SMS_PackageBaseClass, Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        [DataMember]
        public string AlternateContentProviders { get; set; }

        [DataMember]
        public string ImageProperty { get; set; }
    }
}
