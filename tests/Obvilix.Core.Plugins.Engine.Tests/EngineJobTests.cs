using System.Net.NetworkInformation;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;
using Obvilix.Core.Plugins.Base.Services.Actions;
using Obvilix.Core.Plugins.Registry.Abstractions;
using Obvilix.RightClickTools.Plugins.Networking.Abstractions;
using Actions = Obvilix.Core.Plugins.Registry.Abstractions.Actions;
using Xunit;

namespace Obvilix.Core.Plugins.Engine.Tests;

public class EngineJobTests : IDisposable
{
    private readonly HostState _state = new();
    private readonly ServiceProvider _services;

    public EngineJobTests()
    {
        _services = Host.Build(_state);
    }

    public void Dispose() => _services.Dispose();

    private List<ObvilixResult> Run(string plugin, string action, Dictionary<string, object> input)
    {
        var job = new JobRecorder();
        var runner = _services.GetRequiredService<IObvilixActionRunner>();
        var jobId = runner.RunAction(plugin, action, new List<Dictionary<string, object>> { input }, job.Progress, job.Complete).Result;
        return job.WaitFor(jobId);
    }

    [Fact]
    public void Network_plugin_pings_a_device_by_name_through_the_engine()
    {
        _state.License(LicenseType.Free);

        var result = Assert.Single(Run("Network", Obvilix.RightClickTools.Plugins.Networking.Abstractions.Actions.PingComputer, new() { ["ComputerName"] = "127.0.0.1" }));

        Assert.True(result.IsSuccessful, result.ErrorMessage);
        var reply = Assert.IsType<DevicePingResult>(result.Result);
        Assert.Equal(IPStatus.Success, reply.Status);
        Assert.Equal("127.0.0.1", reply.ReplyFrom);
    }

    [Fact]
    public void Registry_plugin_writes_and_reads_local_values_through_the_engine()
    {
        _state.License(LicenseType.Light);
        var key = "ObvilixTests" + Guid.NewGuid().ToString("N");
        Dictionary<string, object> On(string subKey) => new() { ["ComputerName"] = "localhost", [Parameters.SubKey] = subKey };

        try
        {
            Assert.True(Assert.Single(Run("Registry", Actions.CreateSubkey, new(On("SOFTWARE")) { [Parameters.NewKey] = key })).IsSuccessful);
            Assert.True(Assert.Single(Run("Registry", Actions.SetValue, new(On(@"SOFTWARE\" + key))
            {
                [Parameters.ValueName] = "Count", [Parameters.Value] = 7, [Parameters.ValueType] = ObvilixRegistryValueKind.DWord
            })).IsSuccessful);

            var value = Assert.IsType<RegistryValue>(Assert.Single(Run("Registry", Actions.GetValue, new(On(@"SOFTWARE\" + key)) { [Parameters.ValueName] = "Count" })).Result);
            Assert.Equal((7, ObvilixRegistryValueKind.DWord), ((int)value.Value, value.Kind));
            Assert.Equal("Count", Assert.Single(Run("Registry", Actions.ListValues, On(@"SOFTWARE\" + key))).Result);

            // a key that is not there ends the action in its error
            var missing = Assert.Single(Run("Registry", Actions.ListValues, On(@"SOFTWARE\" + key + @"\none")));
            Assert.False(missing.IsSuccessful);
            Assert.Contains("Could not find registry key", missing.ErrorMessage);

            // a renamed value keeps its kind (2 = ExpandString)
            var expandString = (ObvilixRegistryValueKind)2;
            Assert.True(Assert.Single(Run("Registry", Actions.SetValue, new(On(@"SOFTWARE\" + key))
            {
                [Parameters.ValueName] = "Path", [Parameters.Value] = @"%ProgramFiles%\Obvilix", [Parameters.ValueType] = expandString
            })).IsSuccessful);
            Assert.True(Assert.Single(Run("Registry", Actions.RenameValue, new(On(@"SOFTWARE\" + key)) { ["OldName"] = "Path", ["NewName"] = "InstallPath" })).IsSuccessful);
            var renamed = Assert.IsType<RegistryValue>(Assert.Single(Run("Registry", Actions.GetValue, new(On(@"SOFTWARE\" + key)) { [Parameters.ValueName] = "InstallPath" })).Result);
            Assert.Equal(expandString, renamed.Kind);
        }
        finally
        {
            Run("Registry", Actions.DeleteSubkey, new(On("SOFTWARE")) { [Parameters.KeyToDelete] = key });
        }
    }
}
