/*
 * Carries one BitLocker recovery entry for an account and domain, with its key identifier,
 * recovery password and optional dates.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions {

    [DataContract]
    public class ADBitLockerRecoveryData : IObvilixPluginResult {

        [DataMember]
        public string SamAccountName { get; set; }

        [DataMember]
        public string Domain { get; set; }

        /// <summary>
        /// BitLockerGUID is a non-nullable Guid and is never null, unlike the dates below.
        /// </summary>
        [DataMember]
        public Guid BitLockerGUID { get; set; }

        [DataMember]
        [Sensitive]
        public string BitLockerRecoveryPassword { get; set; }

        [DataMember]
        public DateTime? DateCreated { get; set; }

        [DataMember]
        public DateTime? DateChanged { get; set; }

    }
}
