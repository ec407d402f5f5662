namespace Obvilix.RightClickTools.Plugins.SCEP.Abstractions
{
    using System;
    using System.Runtime.Serialization;

    using Obvilix.Core.Plugins.Base.Abstractions;

    [DataContract]
    public class DefenderSettings : IObvilixPluginResult
    {
        /// <summary>
        /// Boolean that states if the Microsoft Defender Antivirus is enabled or not.
        /// </summary>
        [DataMember]
        public bool? ProtectionEnabled { get; set; }

        /// <summary>
        /// Boolean that states if the Microsoft Defender Antivirus Real Time Protection is enabled
        /// </summary>
        [DataMember]
        public bool? RealTimeProtectionEnabled { get; set; }

        /// <summary>
        /// The last time the Microsoft Defender Antivirus signature definitions was updated
        /// </summary>
        [DataMember]
        public DateTime? LastSignatureUpdate { get; set; }

        /// <summary>
        /// The current version the Microsoft Defender Antivrus Signature Definitions
        /// </summary>
        [DataMember]
        public Version SignatureVersion { get; set; }

        /// <summary>
        /// The last time the Microsoft Defender Antivirus ran a full scan.
        /// </summary>
        [DataMember]
        public DateTime? LastFullScan { get; set; }

        /// <summary>
        /// The last time the Microsoft Defender Antivirus ran a quick scan.
        /// </summary>
        [DataMember]
        public DateTime? LastQuickScan { get; set; }

        /// <summary>
        /// The version of the Microsoft Defender client installed on the device
        /// </summary>
        [DataMember]
        public Version DefenderClientVersion { get; set; }

        /// <summary>
        /// The version of the Microsoft Defender antivirus engine installed onthe device.
        /// </summary>
        [DataMember]
        public Version EngineVersion { get; set; }
    }
}
