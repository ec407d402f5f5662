using System;
using System.Collections.Generic;
using Obvilix.ConsoleExtension;
using Obvilix.Core.ConsoleExtension.CommandLine;
using Obvilix.Core.ConsoleExtension.Entry;
using Xunit;

namespace Obvilix.Core.ConsoleExtension.Tests;

internal class RecordingHandlers : IVerbHandlers
{
    public readonly List<object> Calls = new();

    private int Record(object options) { Calls.Add(options); return 0; }

    public int RunAction(RunPluginOptions options) => Record(options);
    public int GenerateXml(GenerateXmlOptions options) => Record(options);
    public int GenerateBrowserExtensionJson(GenerateBrowserExtensionJsonOptions options) => Record(options);
    public int RunBuilder(RunBuilderOptions options) => Record(options);
    public int SetRmsUrl(SetRmsUrlOptions options) => Record(options);
    public int RunUrl(Uri uri) => Record(uri);
}

public class ProgramTests
{
    private static (int Code, object Call) Run(params string[] args)
    {
        var handlers = new RecordingHandlers();
        var code = new VerbDispatcher(handlers).Run(args);
        return (code, handlers.Calls.Count == 0 ? null : Assert.Single(handlers.Calls));
    }

    [Fact]
    public void The_out_of_process_executors_command_line_runs_the_plugin_as_the_default_verb()
    {
        var (code, call) = Run("--plugin", EchoTool.Id.ToString(), "--inputFileName", "/tmp/in.xml");

        Assert.Equal(0, code);
        var options = Assert.IsType<RunPluginOptions>(call);
        Assert.Equal(EchoTool.Id, options.Action);
        Assert.Equal("/tmp/in.xml", options.InputFileName);
    }

    [Fact]
    public void Each_verb_goes_to_its_handler_and_a_browser_url_to_the_url_launch()
    {
        Assert.Equal("out", Assert.IsType<GenerateXmlOptions>(Run("generatexml", "-o", "out").Call).OutputDirectory);
        Assert.Equal("a,b", Assert.IsType<GenerateBrowserExtensionJsonOptions>(Run("generatebrowserextensionjson", "-o", "out", "-f", "a,b").Call).ExportFeatures);
        Assert.Equal("http://127.0.0.1:8080", Assert.IsType<SetRmsUrlOptions>(Run("setrmsurl", "--serverurl", "http://127.0.0.1:8080").Call).ServerUrl);
        Assert.True(Assert.IsType<RunBuilderOptions>(Run("runbuilder", "-b", "{}", "-a", "Ping", "-p", "cm01", "-c", "PS1", "-r", "Device", "-i").Call).DisableDisplayInput);
        Assert.Equal("launch", Assert.IsType<Uri>(Run("obvilix://launch?toolId=" + EchoTool.Id).Call).Host);
    }

    [Fact]
    public void A_command_line_missing_a_required_option_fails_without_running_anything()
    {
        var (code, call) = Run("generatebrowserextensionjson");

        Assert.Equal(1, code);
        Assert.Null(call);
    }

    [Fact]
    public void Runbuilder_hands_the_runner_the_action_name_display_switches_and_json_parameters()
    {
        var inputs = VerbHandlers.BuilderInputParameters(new RunBuilderOptions
        {
            BuilderJsonInputParameters = "{\"ComputerName\":\"PC1\",\"Count\":2}", BuilderActionName = "Ping", SiteServer = "cm01",
            SiteCode = "PS1", ResourceType = "Device", DisableDisplayInput = true,
        });

        var row = Assert.Single(inputs.Parameters);
        Assert.Equal("PC1", row["ComputerName"]);
        Assert.Equal(2L, row["Count"]);
        Assert.Equal("Ping", row["__BuilderActionName"]);
        Assert.Equal(true, row["__DisableDisplayInput"]);
        Assert.Equal("Device", inputs.PluginMetadata);
    }

    [Fact]
    public void Setrmsurl_writes_the_server_url_the_console_reads_and_removes_it_without_one()
    {
        var handlers = new VerbHandlers();

        handlers.SetRmsUrl(new SetRmsUrlOptions { ServerUrl = "http://127.0.0.1:8080" });
        Assert.Equal("http://127.0.0.1:8080", new RegistryUrlProvider().GetServerUri());

        handlers.SetRmsUrl(new SetRmsUrlOptions());
        Assert.Equal("", new RegistryUrlProvider().GetServerUri());
    }
}
