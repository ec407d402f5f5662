using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// The install policy the Application Catalog hands out for an application (its InstallationInformation).
    /// </summary>
    [DataContract]
    public class ApplicationInstallPolicy : IObvilixPluginResult
    {
        [DataMember]
        public bool IsAppModelApplication { get; set; }
        [DataMember]
        public string ApplicationID { get; set; }
        [DataMember]
        public string ApplicationIDSignature { get; set; }
        [DataMember]
        public string PolicyVersion { get; set; }
        [DataMember]
        public string PolicyModelName { get; set; }
        [DataMember]
        public string PackageId { get; set; }
        [DataMember]
        public string PolicyModelNameSignature { get; set; }
        [DataMember]
        public string PackageIdSignature { get; set; }
        [DataMember]
        public string PolicyVersionSignature { get; set; }
        [DataMember]
        public string BodySignature { get; set; }
        [DataMember]
        public string Content { get; set; }
        [DataMember]
        public byte[] PolicyAssignmentsDocument { get; set; }
    }
}
