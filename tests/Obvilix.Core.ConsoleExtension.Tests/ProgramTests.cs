using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.Logging.Abstractions;
using Obvilix.ConsoleExtension;
using Obvilix.Core.ConsoleExtension.CommandLine;
using Obvilix.Core.ConsoleExtension.Entry;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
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

/// <summary>DNS that knows PC1 by its full name and PC3 by its short name only.</summary>
internal class KnownHosts : IDnsUtility
{
    public IPHostEntry GetDnsResults(string hostName) => hostName switch
    {
        "PC1" => new IPHostEntry { HostName = "PC1.CONTOSO.COM", AddressList = new[] { IPAddress.Parse("10.0.0.1") } },
        "PC3" => new IPHostEntry { HostName = "PC3", AddressList = new[] { IPAddress.Parse("10.0.0.3") } },
        _ => throw new SocketException(),
    };
}

/// <summary>An SMS Provider whose every query answers the devices of the given names.</summary>
internal class SmsDevices : IObvilixCimSessionProvider, IObvilixCimSession
{
    private readonly string[] _names;

    public SmsDevices(params string[] names) => _names = names;

    public IObvilixCimSession GetSession(string ComputerName, string Namespace = @"root\cimv2") => this;
    public IObvilixCimSession GetSession(string ComputerName, string Namespace, IObvilixCimSessionOptions options) => this;
    public IEnumerable<IObvilixCimInstance> QueryInstances(string query) => _names.Select(n => new Device(n)).ToList();
    public IObvilixCimInstance CreateInstance(string className, Dictionary<string, object> classValues) => throw new NotSupportedException();
    public IObvilixCimInstance CreateLocalInstance(string className, Dictionary<string, object> classValues) => throw new NotSupportedException();
    public void DeleteInstance(IObvilixCimInstance instance) => throw new NotSupportedException();
    public IEnumerable<IObvilixCimClass> EnumerateClasses() => throw new NotSupportedException();
    public IEnumerable<IObvilixCimClass> EnumerateClasses(string className) => throw new NotSupportedException();
    public IObvilixCimInstance GetInstance(string className, string instancePath) => throw new NotSupportedException();
    public IObvilixCimMethodResult InvokeMethod(string className, string methodName, IObvilixCimMethodParametersCollection parameters = null) => throw new NotSupportedException();
    public IObvilixCimMethodResult InvokeMethod(IObvilixCimInstance instance, string methodName, IObvilixCimMethodParametersCollection parameters = null) => throw new NotSupportedException();
    public void ModifyInstance(IObvilixCimInstance instance) => throw new NotSupportedException();
    public IEnumerable<ObvilixCimSubscriptionResult> Subscribe(string query, ObvilixCimOperationOptions options = null) => throw new NotSupportedException();

    private class Device : IObvilixCimInstance, IObvilixCimProperty
    {
        public Device(string name) => Value = name;

        public IObvilixCimProperty this[string itemName] => this;
        public string Name => "Name";
        public object Value { get; set; }
        public ObvilixCimType CimType => default;
        public string Path => null;
        public string ClassName => "SMS_R_System";
        public string Namespace => null;
        public bool ClientOnly => false;
        public bool TryGetValue<T>(string propertyName, out T result) { result = default; return false; }
        public IEnumerator<IObvilixCimProperty> GetEnumerator() => new[] { (IObvilixCimProperty)this }.AsEnumerable().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public void Dispose() { }
    }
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

    [Fact]
    public void A_browser_launch_gives_dns_and_placeholder_devices_the_tenant_and_no_domain_for_a_short_name()
    {
        var rows = UrlParameterOptions.AddSystemInfo(null, new KnownHosts(), "pc1,pc2,pc3", aadTenantId: "tenant-1");

        Assert.Equal(new[] { "PC1|CONTOSO.COM", "PC3|", "PC2|" }, rows.Select(r => r["ComputerName"] + "|" + r["Domain"]));
        Assert.All(rows, r => Assert.Equal("tenant-1", r["AADTenantID"]));
    }

    [Fact]
    public void A_browser_launch_device_given_by_its_full_name_and_found_in_configmgr_is_not_missing()
    {
        UrlParameterOptions.QueryCmDevices(new SmsDevices("PC1"), "cm01", "PS1", new List<string> { "PC1.CONTOSO.COM" }, out var missing, "Name");

        Assert.Empty(missing);
    }

    // by reflection: the other overloads take System.Management types, which this project does not reference
    private static string FullComputerName(IDictionary<string, object> device) =>
        (string)typeof(DeviceUtilities).GetMethod(nameof(DeviceUtilities.GetComputerName), new[] { typeof(IDictionary<string, object>), typeof(bool) })
            .Invoke(new DeviceUtilities(NullLogger<DeviceUtilities>.Instance), new object[] { device, true });

    [Fact]
    public void A_device_given_by_its_short_name_in_another_case_gets_its_full_name_and_without_full_names_keeps_its_name()
    {
        Assert.Equal("PC1.CONTOSO.COM", FullComputerName(new Dictionary<string, object> { ["Name"] = "pc1", ["ResourceNames"] = new[] { "PC1.CONTOSO.COM" } }));
        Assert.Equal("pc2", FullComputerName(new Dictionary<string, object> { ["Name"] = "pc2", ["ResourceNames"] = null }));
    }
}
