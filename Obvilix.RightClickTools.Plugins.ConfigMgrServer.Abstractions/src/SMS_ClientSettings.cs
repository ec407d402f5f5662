using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Settings for the ConfigMgr Client
    /// </summary>
    [DataContract]
    public class SMS_ClientSettings : IObvilixPluginResult
    {
        /// <summary>
        /// Assignment Count
        /// </summary>
        [DataMember]
        public uint? AssignmentCount { get; set; }

        /// <summary>
        /// Created By
        /// </summary>
        [DataMember]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Date this Client Setting was Created on
        /// </summary>
        [DataMember]
        public DateTime? DateCreated { get; set; }

        /// <summary>
        /// Date this Client Setting was Last Modified
        /// </summary>
        [DataMember]
        public DateTime? DateModified { get; set; }

        /// <summary>
        /// Description of this Setting
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Is this setting enabled
        /// </summary>
        [DataMember]
        public bool? Enabled { get; set; }

        /// <summary>
        /// Client Setting Feature Type
        /// </summary>
        [DataMember]
        public ClientSettingFeatureType? FeatureType { get; set; }

        /// <summary>
        /// Client Setting Flags
        /// </summary>
        [DataMember]
        public uint? Flags { get; set; }

        /// <summary>
        /// Last Modified By
        /// </summary>
        [DataMember]
        public string LastModifiedBy { get; set; }

        /// <summary>
        /// Name of this Client Setting
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Security Scopes Name(s)
        /// </summary>
        [DataMember]
        public List<string> SecuredScopeNames { get; set; }

        /// <summary>
        /// ID of the Settings
        /// </summary>
        [DataMember]
        public uint? SettingsID { get; set; }

        /// <summary>
        /// Client Setting Priority
        /// </summary>
        [DataMember]
        public uint? Priority { get; set; }

        /// <summary>
        /// Client Setting Type
        /// </summary>
        [DataMember]
        public ClientSettingType? Type { get; set; }

        /// <summary>
        /// Unique ID of this Client Setting
        /// </summary>
        [DataMember]
        public string UniqueID { get; set; }
    }
}
