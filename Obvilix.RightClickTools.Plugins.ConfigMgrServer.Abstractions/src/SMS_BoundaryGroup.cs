using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Tools;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Information about a boundary group; a group of IP subnets, Active Directory sites, IPv6 prefixes, or IP address ranges that 
    /// are used to provide a logical organization of machines in the hierarchy, their locations in the network, and their access 
    /// to Configuration Manager roles.
    /// </summary>
    [DataContract(Name = "SMS_BoundaryGroup")]
    public class SMS_BoundaryGroup : IObvilixPluginResult
    {
        /// <summary>
        /// User ID that created this boundary group
        /// </summary>
        [ObvilixClassProperty("CreatedBy", isKey: false)]
        [DataMember(Name = "CreatedBy", IsRequired = false, EmitDefaultValue = false)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Time that this boundary group was created
        /// </summary>
        [ObvilixClassProperty("CreatedOn", isKey: false)]
        [DataMember(Name = "CreatedOn", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Site Code of site that machines located in this boundary group should use as their default site.
        /// </summary>
        [ObvilixClassProperty("DefaultSiteCode", isKey: false)]
        [DataMember(Name = "DefaultSiteCode", IsRequired = false, EmitDefaultValue = false)]
        public string DefaultSiteCode { get; set; }

        /// <summary>
        /// Description of this boundary group.
        /// </summary>
        [ObvilixClassProperty("Description", isKey: false)]
        [DataMember(Name = "Description", IsRequired = false, EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// Locally-unique identifier for this boundary group.
        /// </summary>
        [ObvilixClassProperty("GroupID", isKey: false)]
        [DataMember(Name = "GroupID", IsRequired = false, EmitDefaultValue = false)]
        public uint? GroupID { get; set; }

        /// <summary>
        /// Count of boundaries that are members of this boundary group.
        /// </summary>
        [ObvilixClassProperty("MemberCount", isKey: false)]
        [DataMember(Name = "MemberCount", IsRequired = false, EmitDefaultValue = false)]
        public uint? MemberCount { get; set; }

        /// <summary>
        /// User ID that most recently modified this boundary group.
        /// </summary>
        [ObvilixClassProperty("ModifiedBy", isKey: false)]
        [DataMember(Name = "ModifiedBy", IsRequired = false, EmitDefaultValue = false)]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Time that this boundary group was most recently modified.
        /// </summary>
        [ObvilixClassProperty("ModifiedOn", isKey: false)]
        [DataMember(Name = "ModifiedOn", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Friendly name for this boundary group.
        /// </summary>
        [ObvilixClassProperty("Name", isKey: false)]
        [DataMember(Name = "Name", IsRequired = false, EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Indicates whether other sites can use this boundary group as their default site.
        /// </summary>
        [ObvilixClassProperty("Shared", isKey: false)]
        [DataMember(Name = "Shared", IsRequired = false, EmitDefaultValue = false)]
        public bool? Shared { get; set; }

        /// <summary>
        /// Number of site systems that have this boundary group configured for fallback relationships.
        /// </summary>
        [ObvilixClassProperty("SiteSystemCount", isKey: false)]
        [DataMember(Name = "SiteSystemCount", IsRequired = false, EmitDefaultValue = false)]
        public uint? SiteSystemCount { get; set; }
    }
}
