using System.Collections.Generic;

namespace Obvilix.PrivilegeManager.Dto
{
    /// <summary>
    /// Contract for a settings set that bundles client settings with local groups and users.
    /// </summary>
    public interface IAgentSettings
    {
        ClientSettings ClientSettings { get; set; }
        List<LocalGroup> Groups { get; set; }
        List<LocalUser> Users { get; set; }
    }
}
