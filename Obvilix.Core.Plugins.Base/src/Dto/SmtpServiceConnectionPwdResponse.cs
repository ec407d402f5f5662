/*
 * Returns an SMTP user password together with the connection details it belongs to.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Extensions;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.Base.Dto
{
    [DataContract]
    public class SmtpServiceConnectionPwdResponse
    {
        /// <summary>
        /// Marked with the Sensitive attribute, unlike the Details property below.
        /// </summary>
        [DataMember]
        [Sensitive]
        public string SmtpUserPassword { get; set; }
        /// <summary>
        /// Starts as an empty details object, so a new response has non-null Details.
        /// </summary>
        [DataMember]
        public SmtpServiceConnectionDto Details { get; set; } = new SmtpServiceConnectionDto();
    }
}
