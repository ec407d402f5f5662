using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Plugins.Base.Services.Actions;
using Xunit;

namespace Obvilix.Core.Plugins.Core.Tests;

public class CorePluginRegistrationTests
{
    [Fact]
    public void Every_action_of_the_core_contracts_is_found_by_plugin_and_action_name()
    {
        using var host = new CoreHost();

        var actions = host.Services.GetRequiredService<IObvilixActionService>().GetActions().ToLookup(a => a.PluginName, a => a.Name);

        Assert.Equal(100, actions["Administration"].Count());
        Assert.Equal(3, actions["AzureActiveDirectory"].Count());
        Assert.Equal(new[] { "TestMbamServiceConnection" }, actions["MBAM"]);
        Assert.Equal(19, actions["ConfigMgrServer"].Count());
        Assert.Equal(new[] { "RunClientActionCore" }, actions["ConfigMgrClient"]);
    }
}
