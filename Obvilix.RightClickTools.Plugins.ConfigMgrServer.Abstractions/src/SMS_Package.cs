/*
 * Extends SMS_PackageBaseClass with package-only fields. AlternateContentProviders is declared
 * here and again in SMS_OperatingSystemInstallPackage rather than on the base, so each subclass
 * keeps its own copy.
 */
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_Package : SMS_PackageBaseClass, Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        [DataMember]
        public string AlternateContentProviders { get; set; }

        [DataMember]
        public int? DefaultImageFlags { get; set; }

        [DataMember]
        public bool? IsPredefinedPackage { get; set; }

        [DataMember]
        public DateTime? TransformAnalysisDate { get; set; }

        [DataMember]
        public TransformReadiness? TransformReadiness { get; set; }
    }
}
