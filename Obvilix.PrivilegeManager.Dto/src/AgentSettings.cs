using System.Collections.Generic;

namespace Obvilix.PrivilegeManager.Dto
{
    /// <summary>
    /// What the agent gateway sends an agent: its client settings, the local groups and users to
    /// keep, and the encrypted text that activation codes must decrypt.
    /// </summary>
    public class AgentSettings : IAgentSettings
    {
        public AgentSettings() { }

        public ClientSettings ClientSettings { get; set; }
        public List<LocalGroup> Groups { get; set; }
        public List<LocalUser> Users { get; set; }
        public string KeyValidaton { get; set; }
    }
}
