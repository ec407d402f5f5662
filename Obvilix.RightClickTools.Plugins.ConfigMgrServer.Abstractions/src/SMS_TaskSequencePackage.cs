/*
 * Task sequence package record built on SMS_PackageBaseClass. It adds boot image, progress,
 * scheduling and sequence fields and is exposed as a plugin result.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_TaskSequencePackage : SMS_PackageBaseClass, IObvilixPluginResult
    {
        #region PROPERTIES
        [DataMember]
        public string AlternateContentProviders { get; set; }
        [DataMember]
        public string BootImageID { get; set; }
        [DataMember]
        public string Category { get; set; }
        [DataMember]
        public string CustomProgressMsg { get; set; }
        [DataMember]
        public string DependentProgram { get; set; }
        [DataMember]
        public uint? Duration { get; set; }
        /// <summary>
        /// ProgramFlags is typed as TaskSequenceProgramFlags while TaskSequenceFlags below stays a
        /// raw uint, so only ProgramFlags can be tested against named enum members.
        /// </summary>
        [DataMember]
        public TaskSequenceProgramFlags? ProgramFlags { get; set; }
        [DataMember]
        public uint? ReferencesCount { get; set; }
        [DataMember]
        public string RefreshSchedule { get; set; }
        [DataMember]
        public string Reserved { get; set; }
        /// <summary>
        /// Sequence is kept as a plain string; nothing in this type parses or checks it.
        /// </summary>
        [DataMember]
        public string Sequence { get; set; }
        [DataMember]
        public uint? TaskSequenceFlags { get; set; }
        [DataMember]
        public TaskSequenceType? Type { get; set; }
        #endregion
    }
}
