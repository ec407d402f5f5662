/*
 * Describes one user account by the shared principal fields plus password and logon rules, lockout
 * and logon times, and profile data such as name parts, company, department, title, location and
 * contact details. Many fields match ADComputer by name, yet the two types share only ADPrincipal,
 * so code that handles both must treat each type on its own.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.DirectoryServices.AccountManagement;

namespace Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions {

    [DataContract]
    public class ADUser : ADPrincipal, IObvilixPluginResult {
        [DataMember]
        public DateTime? AccountExpirationDate { get; set; }

        [DataMember]
        public DateTime? AccountLockoutTime { get; set; }

        [DataMember]
        public bool AllowReversiblePasswordEncryption { get; set; }

        /// <summary>
        /// Unlike the int on ADComputer, BadLogonCount is nullable here, so a missing count stays
        /// null instead of becoming 0.
        /// </summary>
        [DataMember]
        public int? BadLogonCount { get; set; }

        [DataMember]
        public string Company { get; set; }

        /// <summary>
        /// ContextType is the AccountManagement enum that tells which kind of store the account
        /// came from, such as a domain or the local machine.
        /// </summary>
        [DataMember]
        public ContextType ContextType { get; set; }

        [DataMember]
        public bool DelegationPermitted { get; set; }

        [DataMember]
        public string Department { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public string EmployeeId { get; set; }

        [DataMember]
        public Guid? MsExchMailboxGuid { get; set; }

        [DataMember]
        public string GivenName { get; set; }

        [DataMember]
        public string HomeDirectory { get; set; }

        [DataMember]
        public string HomeDrive { get; set; }

        [DataMember]
        public DateTime? LastBadPasswordAttempt { get; set; }

        [DataMember]
        public DateTime? LastLogon { get; set; }

        [DataMember]
        public DateTime? LastPasswordSet { get; set; }

        [DataMember]
        public string Location { get; set; }

        [DataMember]
        public string Manager { get; set; }

        [DataMember]
        public string MiddleName { get; set; }

        [DataMember]
        public bool PasswordNeverExpires { get; set; }

        [DataMember]
        public bool PasswordNotRequired { get; set; }

        /// <summary>
        /// The raw logon-hours bytes are passed through as they are; this type does not decode
        /// them.
        /// </summary>
        [DataMember]
        public byte[] PermittedLogonTimes { get; set; }

        [DataMember]
        public IEnumerable<string> PermittedWorkstations { get; set; }

        [DataMember]
        public string ScriptPath { get; set; }

        [DataMember]
        public bool SmartcardLogonRequired { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string Surname { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public bool UserCannotChangePassword { get; set; }

        [DataMember]
        public string VoiceTelephoneNumber { get; set; }

    }

}
