/*
 * Data contract for one state migration record, exposed as a plugin result. Its behavior, status
 * and kind are held in three nested enums. Each enum-typed property is nullable, so an absent
 * value is null rather than the enum's zero member.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_StateMigration : IObvilixPluginResult
    {
        #region PROPERTIES
        [DataMember]
        public Behavior? MigrationBehavior { get; set; }
        [DataMember]
        public string MigrationID { get; set; }
        [DataMember]
        public Status? MigrationStatus { get; set; }
        /// <summary>
        /// Inside this class the name Type resolves to the nested enum below, not System.Type,
        /// because nested members take precedence over names imported by using; code here that
        /// needs System.Type must write the full name.
        /// </summary>
        [DataMember]
        public Type? MigrationType { get; set; }
        [DataMember]
        public uint? RestoreClientResourceID { get; set; }
        [DataMember]
        public string RestoreLastLogonUserDomain { get; set; }
        [DataMember]
        public string RestoreLastLogonUserName { get; set; }
        [DataMember]
        public string RestoreMACAddresses { get; set; }
        [DataMember]
        public string RestoreName { get; set; }
        [DataMember]
        public string SiteCode { get; set; }
        [DataMember]
        public uint? SourceClientResourceID { get; set; }
        [DataMember]
        public string SourceLastLogonUserDomain { get; set; }
        [DataMember]
        public string SourceLastLogonUserName { get; set; }
        [DataMember]
        public string SourceMACAddresses { get; set; }
        [DataMember]
        public string SourceName { get; set; }
        [DataMember]
        public DateTime? StoreCreationDate { get; set; }
        [DataMember]
        public DateTime? StoreDeletionDate { get; set; }
        [DataMember]
        public string StorePath { get; set; }
        [DataMember]
        public DateTime? StoreReleaseDate { get; set; }
        #endregion

        #region ENUMS
        public enum Behavior
        {
            CaptureAndRestoreAll = 0,
            CaptureAllRestoreSpecified = 1,
            CaptureAndRestoreSpecified = 2
        }

        public enum Status
        {
            NotStarted = 0,
            InProgress = 1,
            Completed = 2
        }

        /// <summary>
        /// Members start at 1, so default(Type), which is 0, matches no named value; because the
        /// property is nullable, an unset migration type is null instead of that unnamed 0.
        /// </summary>
        public enum Type
        {
            SideBySide = 1,
            InPlace = 2
        }
        #endregion
    }
}
