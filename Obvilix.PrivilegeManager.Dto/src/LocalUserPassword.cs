/*
 * Generated password record for an agent, holding its text in Value and the UTC generation time.
 * It links optionally to a LocalUser through a nullable id.
 */
using System;
using Obvilix.Odyssey.Dto.ActiveDirectory;

namespace Obvilix.PrivilegeManager.Dto
{
    public class LocalUserPassword
    {
        public LocalUserPassword() { }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public DateTime GeneratedUTC { get; set; }
        public bool Regenerate { get; set; }
        public long AgentId { get; set; }
        public AgentDetail AgentDetail { get; set; }

        public int? LocalUserId { get; set; }
        public LocalUser LocalUser { get; set; }
    }
}
