using System.Collections.Generic;

namespace Obvilix.PrivilegeManager.Dto
{
    /// <summary>
    /// A local group the agent keeps, with the members the rules put in it.
    /// </summary>
    public class LocalGroup
    {
        public LocalGroup() { }

        public string Name { get; set; }
        public SID SID { get; set; }
        public string Description { get; set; }
        public List<Member> Members { get; set; }
    }
}
