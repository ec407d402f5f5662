/*
 * Data contract for a computer account, adding account, password, logon and host details to the
 * principal fields inherited from ADPrincipal. Only members marked DataMember are serialized. On
 * the wire the base members come first, then these, each set in alphabetical order by default.
 * Nullable dates and flags let an unset value travel as null rather than as a default.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.DirectoryServices.AccountManagement;
using System.Collections.Generic;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.Plugins.ActiveDirectory.Abstractions
{
    [DataContract]
    public class ADComputer : ADPrincipal, IObvilixPluginResult
    {
        [DataMember]
        public DateTime? AccountExpirationDate { get; set; }

        [DataMember]
        public DateTime? AccountLockoutTime { get; set; }

        [DataMember]
        public bool AllowReversiblePasswordEncryption { get; set; }

        /// <summary>
        /// Not nullable here, unlike on ADUser, so a count that was never set serializes as 0.
        /// </summary>
        [DataMember]
        public int BadLogonCount { get; set; }

        [DataMember]
        public X509Certificate2Collection Certificates { get; set; }

        [DataMember]
        public string ComputerName { get; set; }

        /// <summary>
        /// Uses the AccountManagement ContextType enum, which tells machine, domain and application
        /// directory stores apart.
        /// </summary>
        [DataMember]
        public ContextType ContextType { get; set; }

        [DataMember]
        public bool DelegationPermitted { get; set; }

        [DataMember]
        public string DNSHostName { get; set; }

        /// <summary>
        /// Nullable, so an unknown state stays null instead of reading as disabled.
        /// </summary>
        [DataMember]
        public bool? Enabled { get; set; }

        [DataMember]
        public string HomeDirectory { get; set; }

        [DataMember]
        public string HomeDrive { get; set; }

        [DataMember]
        public DateTime? LastBadPasswordAttempt { get; set; }

        [DataMember]
        public DateTime? LastLogon { get; set; }

        /// <summary>
        /// Kept separate from LastLogon; each can be filled or left null on its own.
        /// </summary>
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

        /// <summary>
        /// Held as raw bytes; nothing in this type reads or checks their layout.
        /// </summary>
        [DataMember]
        public byte[] PermittedLogonTimes { get; set; }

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
