using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Tools;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract(Name = "SMS_Certificate")]
    public class SMS_Certificate : IObvilixPluginResult
    {
        /// <summary>
        /// The certificate.
        /// </summary>
        [ObvilixClassProperty("Certificate", isKey: false)]
        [DataMember(Name = "Certificate", IsRequired = false, EmitDefaultValue = false)]
        public string Certificate { get; set; }

        /// <summary>
        /// Indicates whether this certificate is approved.
        /// </summary>
        [ObvilixClassProperty("IsApproved", isKey: false)]
        [DataMember(Name = "IsApproved", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsApproved { get; set; }

        /// <summary>
        /// Indicates whether this certificate is blocked.
        /// </summary>
        [ObvilixClassProperty("IsBlocked", isKey: false)]
        [DataMember(Name = "IsBlocked", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsBlocked { get; set; }

        /// <summary>
        /// String value that contains the internet host name or distinguished name of the client computer.
        /// </summary>
        [ObvilixClassProperty("IssuedTo", isKey: false)]
        [DataMember(Name = "IssuedTo", IsRequired = false, EmitDefaultValue = false)]
        public string IssuedTo { get; set; }

        /// <summary>
        /// Key type. Valid values are defined in the following table.
        /// </summary>
        [ObvilixClassProperty("KeyType", isKey: false)]
        [DataMember(Name = "KeyType", IsRequired = false, EmitDefaultValue = false)]
        public KeyType KeyType { get; set; }

        /// <summary>
        /// Public key that is used to secure Configuration Manager communication that uses mutual authentication between client computers 
        /// and site systems that support HTTPS. This public key is a 512-bit Base64 encoded string professional identity.
        /// </summary>
        [ObvilixClassProperty("PublicKey", isKey: false)]
        [DataMember(Name = "PublicKey", IsRequired = false, EmitDefaultValue = false)]
        public string PublicKey { get; set; }

        /// <summary>
        /// Server name of the server where this certificate is used.
        /// </summary>
        [ObvilixClassProperty("ServerName", isKey: false)]
        [DataMember(Name = "ServerName", IsRequired = false, EmitDefaultValue = false)]
        public string ServerName { get; set; }

        /// <summary>
        /// String value that represents a globally unique identifier for the certificate. This is a packed hex version of the client's 
        /// <see cref="PublicKey"/>.
        /// </summary>
        [ObvilixClassProperty("SMSID", isKey: false)]
        [DataMember(Name = "SMSID", IsRequired = false, EmitDefaultValue = false)]
        public string SMSID { get; set; }

        /// <summary>
        /// String value that contains the thumbprint of the file with a "SHA-1: " prefix.
        /// </summary>
        [ObvilixClassProperty("Thumbprint", isKey: false)]
        [DataMember(Name = "Thumbprint", IsRequired = false, EmitDefaultValue = false)]
        public string Thumbprint { get; set; }

        /// <summary>
        /// Certificate type. Valid values are defined in the following table.
        /// </summary>
        [ObvilixClassProperty("Type", isKey: false)]
        [DataMember(Name = "Type", IsRequired = false, EmitDefaultValue = false)]
        public CertificateType Type { get; set; }

        /// <summary>
        /// Date that the certificate starts being valid.
        /// </summary>
        [ObvilixClassProperty("ValidFrom", isKey: false)]
        [DataMember(Name = "ValidFrom", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? ValidFrom { get; set; }

        /// <summary>
        /// Date that the certificate stops being valid.
        /// </summary>
        [ObvilixClassProperty("ValidUntil", isKey: false)]
        [DataMember(Name = "ValidUntil", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? ValidUntil { get; set; }
    }
}
