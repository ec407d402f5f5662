using System.Net.NetworkInformation;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Exceptions;
using Obvilix.Core.Plugins.Base.Services.Actions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using Obvilix.RightClickTools.Plugins.Networking.Abstractions;
using Xunit;

namespace Obvilix.Core.Plugins.Engine.Tests;

using BuilderAction = Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderAction;

public class BuilderActionTests : IDisposable
{
    private readonly HostState _state = new();
    private readonly ServiceProvider _services;
    private readonly Guid _start = Guid.NewGuid(), _ping = Guid.NewGuid(), _pingReply = Guid.NewGuid(), _elsewhere = Guid.NewGuid();

    public BuilderActionTests()
    {
        _services = Host.Build(_state);
    }

    public void Dispose() => _services.Dispose();

    /// <summary>
    /// Start → ping the input ComputerName → if that succeeded, ping the address it replied from;
    /// Start → (only if ComputerName is "elsewhere") concatenate strings.
    /// </summary>
    private BuilderAction PingTwice()
    {
        var graph = new Graph<GraphAction>();
        GraphAction Node(Guid id, string plugin, string action)
        {
            var value = new GraphAction { UniqueID = id, Plugin = plugin, Action = action, DisplayName = action };
            graph.AddNode(id.ToString(), new Node<GraphAction> { Value = value, Neighbors = new() });
            return value;
        }
        InputParameterBuilder From(Guid node, string output) => new()
        {
            Name = "ComputerName", Type = typeof(string),
            ValueProvider = new OutputParameterMappingValueProvider { SourceNode = node, OutputParameterName = output }
        };
        EqualTo If(string name, object value) => new() { Variable = new PredicateVariable { Name = name, Data = value } };

        graph.Start = Node(_start, "BuilderAction", "StartNode");
        Node(_ping, "Network", Actions.PingComputer);
        Node(_pingReply, "Network", Actions.PingComputer);
        Node(_elsewhere, "BuilderAction", "ConcatenateStrings");

        graph.AddDirectedEdge(_start.ToString(), _ping.ToString(), new Edge { InputParameters = { From(_start, "ComputerName") } });
        graph.AddDirectedEdge(_ping.ToString(), _pingReply.ToString(),
            new Edge { Condition = If("IsSuccessful", true), InputParameters = { From(_ping, "ReplyFrom") } });
        graph.AddDirectedEdge(_start.ToString(), _elsewhere.ToString(), new Edge
        {
            Condition = If("ComputerName", "elsewhere"),
            InputParameters = { new InputParameterBuilder { Name = "StringList", Type = typeof(List<string>), ValueProvider = new ConstantParameterValueProvider { Value = new[] { "a" } } } }
        });

        return new BuilderAction
        {
            UniqueID = Guid.NewGuid(), Name = "Ping twice", Category = "Device", Type = BuilderActionType.Device,
            ResultInputParameterName = "ComputerName", BuilderVersion = new Version(5, 0),
            InputParameters = new Dictionary<string, SanitizedType> { ["ComputerName"] = new(typeof(string)) },
            Graph = graph
        };
    }

    private List<ObvilixResult> Run(string action, Dictionary<string, object> input)
    {
        var job = new JobRecorder();
        var runner = _services.GetRequiredService<IObvilixActionRunner>();
        var jobId = runner.RunAction("BuilderAction", action, new List<Dictionary<string, object>> { input }, job.Progress, job.Complete).Result;
        return job.WaitFor(jobId);
    }

    private List<ObvilixResult> SaveAndRun(BuilderAction action)
    {
        Assert.True(Assert.Single(Run("SaveAction", new() { [Parameters.Graph] = action })).IsSuccessful);

        return Run("RunSavedAction", new()
        {
            [Parameters.ActionGuid] = action.UniqueID,
            ["InputParameters"] = new Dictionary<string, object> { ["ComputerName"] = "127.0.0.1" }
        });
    }

    [Fact]
    public void Saved_builder_action_runs_its_graph_node_by_node_through_the_engine()
    {
        _state.License(LicenseType.Pro);
        _state.License(LicenseType.Free);
        var action = PingTwice();

        // saved as XML and read back before it runs
        var copy = BuilderAction.Deserialize(action.Serialize());
        Assert.Equal(4, copy.Graph.Count);
        Assert.IsType<EqualTo>(copy.Graph.Nodes[_ping.ToString()].Neighbors[_pingReply.ToString()].Condition);
        Assert.Equal(BuilderActionType.DeviceAction, copy.Type);

        var results = SaveAndRun(action);

        var done = results.Single(r => r.Result is BuilderActionResult);
        Assert.True(done.IsSuccessful, done.ErrorMessage + done.StackTrace);
        Assert.True(((BuilderActionResult)done.Result).Complete);
        Assert.Equal("127.0.0.1", ((BuilderActionResult)done.Result).DisplayName);

        var nodes = results.Select(r => r.Result).OfType<BuilderActionPartialResult>().ToDictionary(p => p.NodeID);
        Assert.Equal(new[] { _ping, _pingReply }.OrderBy(g => g), nodes.Keys.OrderBy(g => g)); // the false condition ran nothing
        foreach (var node in nodes.Values)
        {
            var envelope = Assert.Single(node.Results);
            Assert.Equal("127.0.0.1", envelope.InputParameters["ComputerName"]);
            Assert.Equal(IPStatus.Success, Assert.IsType<DevicePingResult>(envelope.Result.Result).Status);
        }
    }

    [Fact]
    public void Comparison_conditions_compare_the_output_parameter_against_the_configured_value()
    {
        var output = new Dictionary<string, object> { ["Count"] = 7 };
        T When<T>(int value) where T : LeafPredicate, new() => new T { Variable = new PredicateVariable { Name = "Count", Data = value } };

        Assert.True(When<GreaterThan>(5).Evaluate(output));
        Assert.False(When<GreaterThan>(9).Evaluate(output));
        Assert.True(When<GreaterThanOrEqualTo>(7).Evaluate(output));
        Assert.False(When<GreaterThanOrEqualTo>(9).Evaluate(output));
        Assert.True(When<LessThan>(9).Evaluate(output));
        Assert.False(When<LessThan>(5).Evaluate(output));
        Assert.True(When<LessThanOrEqualTo>(7).Evaluate(output));
        Assert.False(When<LessThanOrEqualTo>(5).Evaluate(output));
    }

    [Fact]
    public void Node_the_license_refuses_ends_the_run_as_a_failure()
    {
        _state.License(LicenseType.Pro); // not Free: the ping nodes are refused

        var results = SaveAndRun(PingTwice());

        var done = Assert.Single(results, r => r.Result is BuilderActionResult);
        Assert.False(done.IsSuccessful);
        Assert.Equal(new InvalidLicenseException().Message, done.ErrorMessage);
        Assert.Empty(results.Select(r => r.Result).OfType<BuilderActionPartialResult>());
    }
}
