using Obvilix.Core.Plugins.Base.Tools;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract(Name = "SMS_Boundary")]
    public class SMS_Boundary
    {
        /// <summary>
        /// Flags indicating special attributes of this boundary. The following table lists valid flag values.
        /// </summary>
        [ObvilixClassProperty("BoundaryFlags", isKey: false)]
        [DataMember(Name = "BoundaryFlags", IsRequired = false, EmitDefaultValue = false)]
        public uint? BoundaryFlags { get; set; }

        /// <summary>
        /// Locally unique ID of this boundary
        /// </summary>
        [ObvilixClassProperty("BoundaryID", isKey: false)]
        [DataMember(Name = "BoundaryID", IsRequired = false, EmitDefaultValue = false)]
        public uint? BoundaryID { get; set; }

        /// <summary>
        /// Type of this boundary. This can have the following integer values.
        /// </summary>
        [ObvilixClassProperty("BoundaryType", isKey: false)]
        [DataMember(Name = "BoundaryType", IsRequired = false, EmitDefaultValue = false)]
        public BoundaryType BoundaryType { get; set; }

        /// <summary>
        /// User ID that created the boundary.
        /// </summary>
        [ObvilixClassProperty("CreatedBy", isKey: false)]
        [DataMember(Name = "CreatedBy", IsRequired = false, EmitDefaultValue = false)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Time that this boundary was created.
        /// </summary>
        [ObvilixClassProperty("CreatedOn", isKey: false)]
        [DataMember(Name = "CreatedOn", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Site(s) that machines located in this boundary should use as their default site.
        /// </summary>
        [ObvilixClassProperty("DefaultSiteCode", isKey: false, EmbeddedType = typeof(string))]
        [DataMember(Name = "DefaultSiteCode", IsRequired = false, EmitDefaultValue = false)]
        public string[] DefaultSiteCode { get; set; }

        /// <summary>
        /// Friendly name for this boundary.
        /// </summary>
        [ObvilixClassProperty("DisplayName", isKey: false)]
        [DataMember(Name = "DisplayName", IsRequired = false, EmitDefaultValue = false)]
        public string DisplayName { get; set; }

        /// <summary>
        /// Count of Boundary Groups that this boundary is a member of.
        /// </summary>
        [ObvilixClassProperty("GroupCount", isKey: false)]
        [DataMember(Name = "GroupCount", IsRequired = false, EmitDefaultValue = false)]
        public uint? GroupCount { get; set; }

        /// <summary>
        /// User ID that most recently modified this boundary.
        /// </summary>
        [ObvilixClassProperty("ModifiedBy", isKey: false)]
        [DataMember(Name = "ModifiedBy", IsRequired = false, EmitDefaultValue = false)]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Time that this boundary was most recently modified.
        /// </summary>
        [ObvilixClassProperty("ModifiedOn", isKey: false)]
        [DataMember(Name = "ModifiedOn", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? ModifiedOn { get; set; }

        [ObvilixClassProperty("SiteSystems", isKey: false, EmbeddedType = typeof(string))]
        [DataMember(Name = "SiteSystems", IsRequired = false, EmitDefaultValue = false)]
        public List<string> SiteSystems { get; set; }

        /// <summary>
        /// Value of this boundary; this is an IP subnet, Active Directory site name, IPv6 Prefix, or IP address range depending 
        /// on the type of the boundary.
        /// </summary>
        [ObvilixClassProperty("Value", isKey: false)]
        [DataMember(Name = "Value", IsRequired = false, EmitDefaultValue = false)]
        public string Value { get; set; }
    }
}
