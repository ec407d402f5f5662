/*
 * Describes one application as offered to a user: display text, links, icon, installation state
 * and error code, version data and the device it applies to. The type nests itself through
 * SupersededApplications and holds its deployment types as UserApplicationDeploymentType entries,
 * so one instance can be the root of a tree of records.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class UserApplicationDeployment : IObvilixPluginResult
    {
        [DataMember]
        public bool AutoApproval { get; set; }
        [DataMember]
        public string ListDisplayName { get; set; }
        [DataMember]
        public string Keywords { get; set; }
        [DataMember]
        public string EndUserDocLink { get; set; }
        [DataMember]
        public string EndUserDocLinkText { get; set; }
        /// <summary>
        /// Icon holds raw bytes and has no initializer, so it is null when no image is supplied.
        /// </summary>
        [DataMember]
        public byte[] Icon { get; set; }
        [DataMember]
        public string ImagePath { get; set; }
        [DataMember]
        public string PrivacyLink { get; set; }
        [DataMember]
        public DeploymentTypes DeploymentTypeExperience { get; set; }

        /// <summary>
        /// InstallationState and InstallationErrorCode are independent fields; nothing here ties a
        /// nonzero code to a particular state.
        /// </summary>
        [DataMember]
        public AppInstallationState InstallationState { get; set; }
        [DataMember]
        public int InstallationErrorCode { get; set; }
        [DataMember]
        public string Category { get; set; }
        [DataMember]
        public string Publisher { get; set; }
        [DataMember]
        public string ApplicationId { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string AppVersion { get; set; }
        [DataMember]
        public DateTime AvailableDate { get; set; }
        [DataMember]
        public long ApplicationDefinitionVersion { get; set; }
        [DataMember]
        public bool IsAppModelApplication { get; set; }
        [DataMember]
        public string PackageName { get; set; }
        [DataMember]
        public string DeviceResourceID { get; set; }
        /// <summary>
        /// Both lists start empty when the object is built with new. DataContractSerializer creates
        /// objects without running initializers, so an instance it produces keeps these lists null
        /// when the payload omits them.
        /// </summary>
        [DataMember]
        public List<UserApplicationDeployment> SupersededApplications { get; set; } = new List<UserApplicationDeployment>();

        [DataMember]
        public List<UserApplicationDeploymentType> DeploymentTypeInstances { get; set; } = new List<UserApplicationDeploymentType>();
    }

}
