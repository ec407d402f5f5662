using System;
using Obvilix.Agent.User;
using Xunit;

namespace Obvilix.Agent.User.Tests
{
    public class UserAgentRunnerTests
    {
        [Fact]
        public void Main_RunsTheUserAgentPluginBesideIt()
        {
            var before = AppDomain.CurrentDomain.GetData("ProbeUserAgent.Runs") as int? ?? 0;

            typeof(UserAgentAssembly).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });

            Assert.Equal(before + 1, AppDomain.CurrentDomain.GetData("ProbeUserAgent.Runs") as int? ?? 0);
        }
    }
}
