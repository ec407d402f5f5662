/*
 * Record of a password retrieved or regenerated for a local user on an agent, with its performer,
 * time and text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Obvilix.PrivilegeManager.Dto.Enums;

namespace Obvilix.PrivilegeManager.Dto
{
    /// <summary>
    /// DTO for users' retrieved/regenerated passwords
    /// </summary>
    public class RetrievedPassword
    {
        public RetrievedPassword() { }

        public int Id { get; set; }
        /// <summary>
        /// Left unset, this holds 0, which matches neither PasswordActionType member.
        /// </summary>
        public PasswordActionType Action { get; set; }
        public DateTime CreatedUTC { get; set; }
        public long AgentId { get; set; }
        public string Domain { get; set; }
        public string AgentName { get; set; }
        public string Performer { get; set; } // User Domain + Username
        public string Password { get; set; }
        public string LocalUserName { get; set; }

        public LocalUser LocalUser { get; set; }
        /// <summary>
        /// The default 0 fails this Range check, so validation requires a real user id.
        /// </summary>
        [Range(1, Int32.MaxValue, ErrorMessage = "Local user is required")]
        public int LocalUserId { get; set; }
    }
}
