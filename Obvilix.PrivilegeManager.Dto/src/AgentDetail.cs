namespace Obvilix.PrivilegeManager.Dto
{
    public class AgentDetail
    {
        public AgentDetail() { }

        public long Id { get; set; }
    }
}
