/*
 * Carries one migration job record as a serializable set of data-member auto-properties, with no
 * logic of its own. Unlike most sibling records, its dates, counts, flags and numeric codes are
 * plain value types, so an absent field cannot be told apart from a real zero, false or
 * DateTime.MinValue. To keep that distinction, switch the property to a nullable type, which also
 * changes its default to null.
 */
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_MigrationJob : Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        [DataMember]
        public string AdditionalConfiguration { get; set; }

        [DataMember]
        public string CreatedBy { get; set; }

        [DataMember]
        public string CustomBootImagePackage_x64 { get; set; }

        [DataMember]
        public string CustomBootImagePackage_x86 { get; set; }

        /// <summary>
        /// Each DateTime here defaults to DateTime.MinValue when never set, so a caller testing
        /// whether a job has started, ended or has a next run must compare against that value, not
        /// null.
        /// </summary>
        [DataMember]
        public DateTime DateCreated { get; set; }

        [DataMember]
        public DateTime DateEnded { get; set; }

        [DataMember]
        public DateTime DateLastUpdated { get; set; }

        [DataMember]
        public DateTime DateNextRun { get; set; }

        [DataMember]
        public DateTime DateStarted { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string DestinationSiteCode { get; set; }

        [DataMember]
        public string DestinationSiteFQDN { get; set; }

        [DataMember]
        public bool DisableAdvertisements { get; set; }

        [DataMember]
        public uint FailedObjectNumber { get; set; }

        [DataMember]
        public uint JobID { get; set; }

        [DataMember]
        public string JobName { get; set; }

        [DataMember]
        public uint MigratedObjectNumber { get; set; }

        [DataMember]
        public bool MigrateWithFolders { get; set; }

        [DataMember]
        public string ModifiedBy { get; set; }

        [DataMember]
        public uint ResolveObjectConflictOption { get; set; }

        [DataMember]
        public string ScheduleToken { get; set; }

        /// <summary>
        /// Array members stay null, not empty, when nothing is assigned.
        /// </summary>
        [DataMember]
        public string[] ScopeIDs { get; set; }

        [DataMember]
        public uint SkippedObjectNumber { get; set; }

        [DataMember]
        public string[] SourceCollectionIDs{ get; set; }

        [DataMember]
        public uint[] SourceObjectIDs { get; set; }

        [DataMember]
        public string SourceSiteCode { get; set; }

        [DataMember]
        public string SourceSiteFQDN { get; set; }

        [DataMember]
        public uint SourceSiteID { get; set; }

        [DataMember]
        public uint Status { get; set; }

        [DataMember]
        public uint TotalObjectNumber { get; set; }

        [DataMember]
        public uint Type { get; set; }

    }
}
