/*
 * Describes one computer account by the shared principal fields plus its logon state, password
 * rules, operating system, DNS name and local admin password data. Only members marked DataMember,
 * here and in ADPrincipal, go into the serialized form, so a new field needs that attribute to be
 * sent. This object only records whether a BitLocker key exists, while the keys themselves travel
 * in ADBitLockerRecoveryData.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.DirectoryServices.AccountManagement;

namespace Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions {

    [DataContract]
    public class ADComputer : ADPrincipal, IObvilixPluginResult {

        [DataMember]
        public DateTime? AccountExpirationDate { get; set; }

        [DataMember]
        public DateTime? AccountLockoutTime { get; set; }

        [DataMember]
        public bool AllowReversiblePasswordEncryption { get; set; }

        /// <summary>
        /// BadLogonCount is a plain int here but int? on ADUser, so a computer cannot report an
        /// unknown count; an unset count reads as 0.
        /// </summary>
        [DataMember]
        public int BadLogonCount { get; set; }

        [DataMember]
        public string ComputerName { get; set; }

        [DataMember]
        public ContextType ContextType { get; set; }

        [DataMember]
        public bool DelegationPermitted { get; set; }

        [DataMember]
        public string DNSHostName { get; set; }

        [DataMember]
        public bool HasBitLockerKey { get; set; }

        [DataMember]
        public string HomeDirectory { get; set; }

        [DataMember]
        public string HomeDrive { get; set; }

        /// <summary>
        /// Carries the Sensitive attribute, as do the other password fields in this library.
        /// </summary>
        [DataMember]
        [Sensitive]
        public string LAPSPassword { get; set; }

        [DataMember]
        public DateTime? LAPSPasswordExpiration { get; set; }

        [DataMember]
        public string LAPSUserName { get; set; }

        [DataMember]
        public DateTime? LastBadPasswordAttempt { get; set; }

        [DataMember]
        public DateTime? LastLogon { get; set; }

        [DataMember]
        public DateTime? LastLogonTimestamp { get; set; }

        [DataMember]
        public DateTime? LastPasswordSet { get; set; }

        [DataMember]
        public string OperatingSystem { get; set; }

        [DataMember]
        public string OperatingSystemVersion { get; set; }

        [DataMember]
        public bool PasswordNeverExpires { get; set; }

        [DataMember]
        public bool PasswordNotRequired { get; set; }

        [DataMember]
        public byte[] PermittedLogonTimes { get; set; }

        [DataMember]
        public IEnumerable<string> PermittedWorkstations { get; set; }

        [DataMember]
        public string ScriptPath { get; set; }

        [DataMember]
        public IEnumerable<string> ServicePrincipalNames { get; set; }

        [DataMember]
        public bool SmartcardLogonRequired { get; set; }

        [DataMember]
        public bool UserCannotChangePassword { get; set; }

        [DataMember]
        public DateTime? WhenCreated { get; set; }

    }
}
