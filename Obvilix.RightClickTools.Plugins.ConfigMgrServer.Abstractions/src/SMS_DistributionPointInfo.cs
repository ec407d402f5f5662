using System;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Represents information about a distribution point.
    /// </summary>
    [DataContract]
    public class SMS_DistributionPointInfo : IObvilixPluginResult
    {
        /// <summary>
        /// Indicates that content addressing is enabled for client side component and distribution point.
        /// </summary>
        [DataMember]
        public bool? AddressScheduleEnabled { get; set; }

        /// <summary>
        /// Indicates the common name (CN) in the certificate to match.
        /// </summary>
        [DataMember]
        public string BindExcept { get; set; }
        [DataMember]
        public bool? BindPolicy { get; set; }
        [DataMember]
        public bool? BitsEnabled { get; set; }
        [DataMember]
        public bool? CertificateType { get; set; }
        [DataMember]
        public uint? Communication { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public uint? DPFlags { get; set; }

        /// <summary>
        /// Identifies the content library drive where the content is stored on the distribution point.
        /// </summary>
        [DataMember]
        public string Drive { get; set; }
        [DataMember]
        public bool? EnableLEDBAT { get; set; }
        [DataMember]
        public uint? GroupCount { get; set; }
        [DataMember]
        public bool? HasRelationship { get; set; }
        [DataMember]
        public bool? HealthCheckEnabled { get; set; }
        [DataMember]
        public uint? HealthCheckPriority { get; set; }
        [DataMember]
        public string HealthCheckSchedule { get; set; }
        [DataMember]
        public uint? ID { get; set; }

        /// <summary>
        /// GUID for a self signed certificate used for peer PXE.
        /// </summary>
        [DataMember]
        public string IdentityGUID { get; set; }
        [DataMember]
        public bool? InternetFacing { get; set; }
        [DataMember]
        public bool? IsActive { get; set; }
        [DataMember]
        public bool? IsMulticast { get; set; }
        [DataMember]
        public bool? IsPeerDP { get; set; }
        [DataMember]
        public bool? IsProtected { get; set; }
        [DataMember]
        public bool? IsPullDP { get; set; }
        [DataMember]
        public bool? IsPXE { get; set; }
        [DataMember]
        public bool? MaintenanceMode { get; set; }

        /// <summary>
        /// Represents the NAL Path to the distribution point.
        /// </summary>
        [DataMember]
        public string NALPath { get; set; }

        /// <summary>
        /// Represents the name of the distribution point.
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string OperatingSystem { get; set; }
        [DataMember]
        public bool? PreStagingAllowed { get; set; }
        [DataMember]
        public uint? Priority { get; set; }
        [DataMember]
        public string PXEPassword { get; set; }
        [DataMember]
        public bool? RateLimitsEnabled { get; set; }
        [DataMember]
        public string Region { get; set; }
        [DataMember]
        public string ResourceType { get; set; }
        [DataMember]
        public uint? ResponseDelay { get; set; }

        /// <summary>
        /// Indicates the name of the site system server providing the distribution point role to clients.
        /// </summary>
        [DataMember]
        public string ServerName { get; set; }
        [DataMember]
        public uint? ServiceType { get; set; }
        [DataMember]
        public string ShareName { get; set; }

        /// <summary>
        /// Represents the site code for the distribution point, can be the primary site code or the secondary site code only.
        /// </summary>
        [DataMember]
        public string SiteCode { get; set; }
        [DataMember]
        public string SiteName { get; set; }
        [DataMember]
        public bool? SupportUnknownMachines { get; set; }
        [DataMember]
        public uint? TransferRate { get; set; }
        [DataMember]
        public uint? UdaSetting { get; set; }
    }
}
