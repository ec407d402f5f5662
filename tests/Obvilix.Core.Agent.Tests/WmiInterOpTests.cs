using Xunit;

namespace Obvilix.Core.Agent.Tests
{
    /// <summary>
    /// 004, the managed side of the agent's WMI provider: built on AddOfflineObvilixAgentCore and the action engine.
    /// </summary>
    public class WmiInterOpTests
    {
        [Fact]
        public void RunActionJson_UnknownAction_IsRefusedWithItsReason()
        {
            TestAgent.PrepareMachine(null);

            WmiInterOp.WmiInterOp.RunActionJson("NoSuchPlugin", "NoSuchAction", "[]", out var jobId);

            Assert.Contains("Invalid plugin or action specified", jobId);
        }
    }
}
