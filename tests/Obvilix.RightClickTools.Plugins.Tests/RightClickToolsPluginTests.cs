using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Exceptions;
using Obvilix.Core.Plugins.Base.Services.Actions;
using Obvilix.Core.Plugins.Base.Settings;
using Obvilix.RightClickTools.Plugin.Device.Patching;
using Obvilix.RightClickTools.Plugins.AppCatalog.Abstractions;
using Obvilix.RightClickTools.Plugins.Filesystem.Abstractions;
using Xunit;
using FsActions = Obvilix.RightClickTools.Plugins.Filesystem.Abstractions.Actions;
using FsParameters = Obvilix.RightClickTools.Plugins.Filesystem.Abstractions.Parameters;

namespace Obvilix.RightClickTools.Plugins.Tests;

public class RightClickToolsPluginTests : IDisposable
{
    private readonly HostState _state = new();
    private readonly List<ServiceProvider> _hosts = new();

    public void Dispose() => _hosts.ForEach(h => h.Dispose());

    private ServiceProvider Host(bool agent = false)
    {
        var host = Tests.Host.Build(_state, agent);
        _hosts.Add(host);
        return host;
    }

    private static List<ObvilixResult> Run(ServiceProvider host, string plugin, string action, Dictionary<string, object> input)
    {
        var job = new JobRecorder();
        var jobId = host.GetRequiredService<IObvilixActionRunner>()
            .RunAction(plugin, action, new List<Dictionary<string, object>> { input }, job.Progress, job.Complete).Result;
        return job.WaitFor(jobId);
    }

    [Fact]
    public void Agent_and_console_register_every_plugin_of_these_parts_with_its_actions()
    {
        foreach (var agent in new[] { true, false })
        {
            var actions = Host(agent).GetRequiredService<IObvilixActionService>().GetActions().ToList();
            var counts = actions.GroupBy(a => a.PluginName).ToDictionary(g => g.Key, g => g.Count());

            Assert.Equal(16, counts["LocalActions"]);
            Assert.Equal(6, counts["Services"]);
            Assert.Equal(8, counts["WMI"]);
            Assert.Equal(7, counts["SCEP"]);
            Assert.Equal(2, counts["InstalledSoftware"]);
            Assert.Equal(26, counts["Filesystem"]);
            Assert.Equal(4, counts["WindowsTaskScheduler"]);
            Assert.Equal(54, counts["ConfigMgrClient"]);
            Assert.Equal(3, counts["WindowsUpdateAgent"]);
            Assert.Equal(1, counts["Network"]);
            Assert.Equal(1, counts["IntuneClient"]);
            Assert.Equal(7, counts["MBAM"]);
            Assert.Equal(2, counts["ServiceNow"]);
            Assert.Equal(1, counts["Email"]);
            Assert.Equal(17, counts["BitLocker"]);
            Assert.Equal(15, counts["WindowsSecurity"]);
            Assert.Equal(30, counts["SystemInformation"]);
            Assert.Equal(163, counts["ConfigMgrServer"]);
            Assert.Equal(1, counts["AppCatalog"]);
            Assert.Equal(17, counts["MicrosoftGraph"]);

            // the contracts' licence levels reach the engine
            Assert.Equal(LicenseType.Pro, actions.Single(a => a.PluginName == "LocalActions" && a.Name == "StatusMessages").LicenseType);
            Assert.Equal(LicenseType.Free, actions.Single(a => a.PluginName == "Services" && a.Name == "ListServices").LicenseType);
        }
    }

    [Fact]
    public void Local_actions_run_under_their_licence_level_and_are_refused_above_it()
    {
        _state.License(LicenseType.Free);
        var host = Host();

        var rdp = Assert.Single(Run(host, "LocalActions", "RDPComputer", new() { ["ComputerName"] = "localhost" }));
        Assert.True(rdp.IsSuccessful, rdp.ErrorMessage);

        Assert.Throws<InvalidLicenseException>(() =>
            Run(host, "LocalActions", "StatusMessages", new() { ["ComputerName"] = "localhost" }));
    }

    [Fact]
    public void Filesystem_actions_work_on_a_local_folder_through_the_engine()
    {
        _state.License(LicenseType.Basic);
        var host = Host();
        var root = Path.Combine(Path.GetTempPath(), "obvilix-fs-" + Guid.NewGuid().ToString("N"));
        var file = Path.Combine(root, "a.txt");
        var copy = Path.Combine(root, "b.txt");
        Dictionary<string, object> On(string path) => new() { ["ComputerName"] = "localhost", [FsParameters.Path] = path };

        try
        {
            Assert.True(Assert.Single(Run(host, "Filesystem", FsActions.CreateFolder, On(root))).IsSuccessful);
            Assert.True(Assert.Single(Run(host, "Filesystem", FsActions.WriteTextToFile, new(On(file)) { [FsParameters.Text] = "hello world" })).IsSuccessful);
            File.WriteAllText(copy, "old");

            // the overwrite flag is its own input, apart from the paths
            var refused = Assert.Single(Run(host, "Filesystem", FsActions.CopyFile, new() { ["ComputerName"] = "localhost", [FsParameters.OldPath] = file, [FsParameters.NewPath] = copy }));
            Assert.False(refused.IsSuccessful);
            Assert.True(Assert.Single(Run(host, "Filesystem", FsActions.CopyFile, new()
            {
                ["ComputerName"] = "localhost", [FsParameters.OldPath] = file, [FsParameters.NewPath] = copy, [FsParameters.Overwrite] = true
            })).IsSuccessful);

            Assert.True(Assert.Single(Run(host, "Filesystem", FsActions.ReplaceTextInFile, new(On(copy))
            {
                [FsParameters.TextToRemove] = "world", [FsParameters.TextToAdd] = "there", [FsParameters.Encoding] = ""
            })).IsSuccessful);
            Assert.Equal("hello there", File.ReadAllText(copy));

            var read = Assert.IsType<FileRead>(Assert.Single(Run(host, "Filesystem", FsActions.Read, new()
            {
                ["ComputerName"] = "localhost", ["fileName"] = copy, ["offset"] = 6UL, ["length"] = 100U
            })).Result);
            Assert.Equal("there", Encoding.UTF8.GetString(read.Data));

            var entries = Run(host, "Filesystem", FsActions.GetDirectoryEntries, new() { ["ComputerName"] = "localhost", ["folderName"] = root });
            Assert.Equal(new[] { "a.txt", "b.txt" }, entries.Select(e => ((ObvilixFileInfo)e.Result).NormalizedFileName).OrderBy(n => n));

            Assert.True(Assert.Single(Run(host, "Filesystem", FsActions.DeleteFolder, new(On(root)) { [FsParameters.Recursive] = true })).IsSuccessful);
            Assert.False(Directory.Exists(root));
        }
        finally
        {
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
        }
    }

    [Fact]
    public void Windows_update_needs_the_agent_when_run_from_the_console()
    {
        _state.License(LicenseType.Saas);

        var result = Assert.Single(Run(Host(), "WindowsUpdateAgent", "GetUpdates", new() { ["ComputerName"] = "localhost", ["Criteria"] = "IsInstalled=0" }));

        Assert.False(result.IsSuccessful);
        Assert.Contains("Obvilix Agent is required", result.ErrorMessage);
    }

    [Fact]
    public void Enabling_VBS_on_an_unreachable_computer_is_reported_as_a_failure()
    {
        _state.License(LicenseType.Enterprise);

        var result = Assert.Single(Run(Host(), "WindowsSecurity", "EnableVirtualizationBasedSecurity", new()
        {
            ["ComputerName"] = "unreachable.invalid", [WindowsSecurity.Abstractions.Parameters.PlatformSecurityLevel] = WindowsSecurity.Abstractions.PlatformSecurityFeatures.SecureBoot
        }));

        Assert.False(result.IsSuccessful);
    }

    private sealed class ClientFactory(IObvilixClient client) : IObvilixClientFactory
    {
        public IObvilixClient CreateClient() => client;
    }

    // Patching's App Compliance tab: the inventory's programs marked by the catalog the console's client reads.
    [Fact]
    public async Task Patching_matches_the_inventory_against_the_app_catalog_through_the_console_client()
    {
        var socket = new TcpListener(IPAddress.Loopback, 0);
        socket.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)socket.LocalEndpoint).Port}/catalog/";
        socket.Stop();
        using var listener = new HttpListener();
        listener.Prefixes.Add(url);
        listener.Start();
        _ = Task.Run(async () =>
        {
            var context = await listener.GetContextAsync();
            var json = Encoding.UTF8.GetBytes("[{\"publisher\":\"Contoso\",\"name\":\"Editor\"}]");
            context.Response.OutputStream.Write(json, 0, json.Length);
            context.Response.Close();
        });
        _state.Settings.Add(new Setting { Scope = SettingScope.Plugin, Plugin = "AppCatalog", Name = "AppCatalogServer", Value = url });
        var host = Host();
        var client = new SelfHostedObvilixClient(host.GetRequiredService<IObvilixActionRunner>(), host.GetRequiredService<IObvilixActionService>(),
            null, null, null, NullLogger<SelfHostedObvilixClient>.Instance);
        var patching = new SharedDataService(new ClientFactory(client), "sms01", "ABC");
        var inventory = new[]
        {
            new ARPData { ProdID = "{1}", DisplayName = "Contoso Editor 2.1 (x64)", Publisher = "contoso" },
            new ARPData { ProdID = "{2}", DisplayName = "Editor", Publisher = "Fabrikam" },
        };

        await Assert.ThrowsAsync<InvalidLicenseException>(() => patching.CallGetRationalizedAppsAsync(inventory));

        _state.License(LicenseType.Enterprise);
        var apps = await patching.CallGetRationalizedAppsAsync(inventory);
        Assert.Equal(new[] { ("{1}", "Contoso Editor 2.1 (x64)", "contoso", true), ("{2}", "Editor", "Fabrikam", false) },
            apps.Select(a => (a.ProductCode, a.Name, a.Publisher, a.IsMatched)));
    }
}
