/*
 * Carries one software update record as a data contract. It adds update-specific fields to the
 * members inherited from SMS_ConfigurationItemLatestBaseClass and is marked as a plugin result
 * through IObvilixPluginResult. Every scalar is nullable, so a field the source omits stays null
 * instead of looking like zero or false.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_SoftwareUpdate : SMS_ConfigurationItemLatestBaseClass, IObvilixPluginResult
    {
        #region PROPERTIES
        [DataMember]
        public string ArticleID { get; set; }
        [DataMember]
        public string BulletinID { get; set; }
        [DataMember]
        public uint? CustomSeverity { get; set; }
        [DataMember]
        public string CustomSeverityName { get; set; }
        [DataMember]
        public DateTime? DatePosted { get; set; }
        [DataMember]
        public DateTime? DateRevised { get; set; }
        [DataMember]
        public bool? IsContentProvisioned { get; set; }
        [DataMember]
        public bool? IsDeployable { get; set; }
        [DataMember]
        public bool? IsDeployed { get; set; }
        [DataMember]
        public bool? IsMetadataOnlyUpdate { get; set; }
        [DataMember]
        public bool? IsOfflineServiceable { get; set; }
        [DataMember]
        public DateTime? LastStatusTime { get; set; }
        [DataMember]
        public uint? MaxExecutionTime { get; set; }
        /// <summary>
        /// The Num* counts and PercentCompliant are plain stored values; nothing here computes one
        /// from another, so they agree only if the source supplies them that way.
        /// </summary>
        [DataMember]
        public uint? NumMissing { get; set; }
        [DataMember]
        public uint? NumNotApplicable { get; set; }
        [DataMember]
        public uint? NumPresent { get; set; }
        [DataMember]
        public uint? NumTotal { get; set; }
        [DataMember]
        public uint? NumUnknown { get; set; }
        [DataMember]
        public uint? PercentCompliant { get; set; }
        [DataMember]
        public bool? RequiresExclusiveHandling { get; set; }
        [DataMember]
        public uint? RevisionNumber { get; set; }
        [DataMember]
        public uint? Severity { get; set; }
        [DataMember]
        public string SeverityName { get; set; }
        [DataMember]
        public long? Size { get; set; }
        /// <summary>
        /// UpdateLocales has no initializer, so it is null unless the source fills it; check it
        /// before iterating.
        /// </summary>
        [DataMember]
        public List<string> UpdateLocales { get; set; }
        #endregion
    }
}
