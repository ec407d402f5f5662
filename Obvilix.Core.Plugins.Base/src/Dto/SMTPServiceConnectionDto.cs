/*
 * Data-contract form of an SMTP service connection whose validation attributes demand a non-empty
 * server name and a positive port. A user name is demanded once server authentication is switched
 * on. Defaults are port 465 with SSL on connect, and sync status is fixed as not applicable.
 */
using MailKit.Security;
using Obvilix.Core.Attributes;
using Obvilix.Core.Common.DataModeling;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.Base.Dto
{
    [DataContract]
    public class SmtpServiceConnectionDto : ServiceConnectionDto
    {
        [DataMember, Required, MinLength(1, ErrorMessage = "Server name is required.")]
        public string ServerName { get; set; } = string.Empty;

        [DataMember, Range(1, int.MaxValue, ErrorMessage = "Port number must be a valid port number.")]
        public int PortNumber { get; set; } = 465;

        [DataMember, EmailAddress]
        public string DefaultEmailAddress { get; set; } = string.Empty;

        [DataMember, RequiredIfAny(nameof(RequireSmtpServerAuthentication), true)]
        public string SmtpUser { get; set; }

        [DataMember, DisplayName("Use Proxy Account Authentication")]
        public bool UseProxyAccountAuthentication { get; set; }

        [DataMember, DisplayName("Require SMTP Server Authentication")]
        public bool RequireSmtpServerAuthentication { get; set; }

        [DataMember, DisplayName("Use StartTLS")]
        public SecureSocketOptions TLSEncryption { get; set; } = SecureSocketOptions.SslOnConnect;

        public override ServiceConnectionType Type => ServiceConnectionType.SMTP;

        /// <summary>
        /// Joins server and port with a colon, e.g. ServerName "srv" with PortNumber 465 gives
        /// "srv:465".
        /// </summary>
        public override string ConnectionString => $"{ServerName}:{PortNumber}";

        public override SyncStatus SyncStatus => SyncStatus.NotApplicable;

        /// <summary>
        /// Signals only whether a password exists; this DTO carries no password value itself.
        /// </summary>
        [DataMember]
        public bool HasPasswordSet { get; set; }

        /// <summary>
        /// Maps null, empty or whitespace-only input to null, e.g. "  " becomes null; any other
        /// string, spaces included, is returned unchanged.
        /// </summary>
        public static string SanitizePassword(string password)
        {
            if (string.IsNullOrWhiteSpace(password))
            {
                return null;
            }
            return password;
        }
    }
}
