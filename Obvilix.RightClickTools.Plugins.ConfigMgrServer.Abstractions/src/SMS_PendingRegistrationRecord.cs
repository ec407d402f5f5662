/*
 * A pending registration record made of data-member auto-properties, with no validation.
 * Certificate, public key, thumbprint and identity fields are plain strings, so nothing here
 * parses them or checks that they agree with each other. ValidFrom and ValidUntil are nullable
 * dates, with no check that the first comes before the second.
 */
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_PendingRegistrationRecord : Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        [DataMember]
        public string AgentName
        {
            get;
            set;
        }

        [DataMember]
        public string Certificate
        {
            get;
            set;
        }

        [DataMember]
        public string ClientVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Holds another identifier as a string; this class does not relate it to SMSID.
        /// </summary>
        [DataMember]
        public string ConflictSMSID
        {
            get;
            set;
        }

        [DataMember]
        public string FQDN
        {
            get;
            set;
        }

        [DataMember]
        public string HardwareID
        {
            get;
            set;
        }

        /// <summary>
        /// The three Is flags are nullable, so null means not reported rather than false.
        /// </summary>
        [DataMember]
        public bool? IsAlwaysInternet
        {
            get;
            set;
        }

        [DataMember]
        public bool? IsIntegratedAuth
        {
            get;
            set;
        }

        [DataMember]
        public bool? IsInternetEnabled
        {
            get;
            set;
        }

        [DataMember]
        public string IssuedTo
        {
            get;
            set;
        }

        /// <summary>
        /// A signed nullable int, unlike the unsigned numbers used across the other records.
        /// </summary>
        [DataMember]
        public int? KeyType
        {
            get;
            set;
        }

        [DataMember]
        public string NetbiosName
        {
            get;
            set;
        }

        [DataMember]
        public string PublicKey
        {
            get;
            set;
        }

        [DataMember]
        public string SiteCode
        {
            get;
            set;
        }

        [DataMember]
        public string SMSID
        {
            get;
            set;
        }

        [DataMember]
        public string Thumbprint
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? ValidFrom
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? ValidUntil
        {
            get;
            set;
        }
    }
}
