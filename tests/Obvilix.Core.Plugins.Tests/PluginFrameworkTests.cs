using System.Reflection;
using System.Threading.RateLimiting;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Data;
using Obvilix.Core.Plugins.Base.Exceptions;
using Obvilix.Core.Plugins.Base.Services;
using Obvilix.Core.Plugins.Base.Services.Actions;
using Obvilix.Core.Plugins.Base.Services.Scheduler;
using Obvilix.Core.Plugins.Base.Settings;
using Xunit;

namespace Obvilix.Core.Plugins.Tests;

public class PluginFrameworkTests : IDisposable
{
    private readonly string _dbPath = Path.Combine(Path.GetTempPath(), "obvilix-plugins-" + Guid.NewGuid() + ".db");
    private readonly LicenseState _license = new();
    private readonly SettingValues _settings = new();
    private readonly ServiceProvider _services;

    public PluginFrameworkTests()
    {
        _license.Statuses.Add(Plugins.Status(LicenseType.Enterprise, ObvilixLicenseFileStatus.Valid));
        _license.Statuses.Add(Plugins.Status(LicenseType.Pro, ObvilixLicenseFileStatus.Expired));

        var services = new ServiceCollection();
        Plugins.Add(services, _license, _settings, _dbPath);
        _services = services.BuildServiceProvider();
    }

    public void Dispose()
    {
        _services.Dispose();
        File.Delete(_dbPath);
    }

    private IObvilixActionRunner Runner => _services.GetRequiredService<IObvilixActionRunner>();

    [Fact]
    public void Plugin_is_described_from_its_interface_attributes()
    {
        var actions = _services.GetRequiredService<IObvilixActionService>().GetActions()
            .Where(a => a.PluginName == "Sample").ToDictionary(a => a.Name);

        Assert.Equal(new[] { "Count", "Hostname", "ProOnly", "Repeat" }, actions.Keys.OrderBy(k => k));

        var repeat = actions["Repeat"];
        Assert.Equal(new[] { "Text", "Times" }, repeat.InputParameters.Select(p => p.Name));
        Assert.Equal(typeof(int), repeat.InputParameters[1].Type);
        Assert.Equal(1, repeat.InputParameters[1].DefaultValue);
        Assert.Equal(LicenseType.Enterprise | LicenseType.Community, repeat.LicenseType);
        Assert.Equal(ActionType.Generic, repeat.Type);
        // an action that names neither itself nor a permission is its own permission
        Assert.Equal("Repeat", repeat.RequiredPermission);

        // the callback is handed in by the framework, it is no input
        Assert.Equal(new[] { "Count" }, actions["Count"].InputParameters.Select(p => p.Name));
        Assert.Equal(ActionType.Device, actions["Hostname"].Type);

        var setting = Assert.Single(_services.CreateScope().ServiceProvider.GetServices<IObvilixServerPlugin>().Single(p => p.Name == "Sample").GetSettings());
        Assert.Equal(("Sample", "Greeting", "true", SettingScope.Plugin), (setting.Plugin, setting.Name, setting.Value, setting.Scope));
    }

    [Fact]
    public void Action_runs_once_per_input_set_with_inputs_bound_by_name()
    {
        var job = new JobRecorder();
        var input = new Dictionary<string, object> { ["Text"] = "ab", ["Times"] = 3L }; // numbers come in as Json.NET longs
        var missing = new Dictionary<string, object> { ["Times"] = 2L };

        var jobId = Runner.RunAction("sample", "REPEAT", new List<Dictionary<string, object>> { input, missing }, job.Progress, job.Complete).Result;

        var results = job.WaitForCompletion(jobId.Value);
        var ok = Assert.Single(results, r => r.InputParameters == input).Result;
        Assert.True(ok.IsSuccessful);
        Assert.Equal("ababab", ok.Result);
        var failed = Assert.Single(results, r => r.InputParameters == missing).Result;
        Assert.False(failed.IsSuccessful);
        Assert.Contains("Missing argument Text", failed.ErrorMessage);

        // a device action's computer name loses its domain unless UseFQDN is set
        _settings.Settings.Add(new Setting { Scope = SettingScope.Global, Name = GlobalSettings.UseFqdn, Value = "false" });
        var device = new JobRecorder();
        var deviceJob = Runner.RunAction("Sample", "Hostname", new List<Dictionary<string, object>> { new() { ["ComputerName"] = "pc1.example.test" } }, device.Progress, device.Complete).Result;
        Assert.Equal("pc1", Assert.Single(device.WaitForCompletion(deviceJob.Value)).Result.Result);
    }

    [Fact]
    public async Task Domain_is_appended_to_a_computer_name_only_when_it_does_not_already_end_in_it()
    {
        var plugin = _services.CreateScope().ServiceProvider.GetRequiredService<PluginBase<ISamplePlugin>>();
        var settings = new TestSettingProvider(_settings);

        Assert.Equal("corp1.corp", await plugin.GetComputerName("corp1", "corp", settings, true));
        Assert.Equal("pc1.CORP.TEST", await plugin.GetComputerName("pc1.CORP.TEST", "corp.test", settings, true));
    }

    [Fact]
    public void Jobs_still_start_after_the_rate_limiter_has_refused_more_leases_than_can_run_at_once()
    {
        var scheduler = _services.GetRequiredService<ISchedulerInternal>();
        var limiterField = typeof(SchedulerInternalBase).GetField("_rateLimiter", BindingFlags.NonPublic | BindingFlags.Instance);
        var original = limiterField.GetValue(scheduler);

        // a limiter whose only permit is taken refuses every lease at once
        using var refusing = new ConcurrencyLimiter(new ConcurrencyLimiterOptions { PermitLimit = 1, QueueLimit = 0 });
        using var taken = refusing.AttemptAcquire();
        typeof(SchedulerInternalBase).GetField("_jobReplenishInterval", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(scheduler, TimeSpan.FromMilliseconds(1));
        limiterField.SetValue(scheduler, refusing);

        var first = new JobRecorder();
        var firstId = Runner.RunAction("Sample", "Repeat", new List<Dictionary<string, object>> { new() { ["Text"] = "a" } }, first.Progress, first.Complete).Result;
        Assert.True(SpinWait.SpinUntil(() => refusing.GetStatistics().TotalFailedLeases > 100, TimeSpan.FromSeconds(10)),
            "the scheduler stopped asking after " + refusing.GetStatistics().TotalFailedLeases + " refusals");

        limiterField.SetValue(scheduler, original);
        Assert.Equal("a", Assert.Single(first.WaitForCompletion(firstId.Value)).Result.Result);
        var second = new JobRecorder();
        var secondId = Runner.RunAction("Sample", "Repeat", new List<Dictionary<string, object>> { new() { ["Text"] = "b" } }, second.Progress, second.Complete).Result;
        Assert.Equal("b", Assert.Single(second.WaitForCompletion(secondId.Value)).Result.Result);
    }

    [Fact]
    public async Task Streamed_inputs_report_what_the_action_sends_through_its_callback()
    {
        var job = new JobRecorder();
        var jobId = await Runner.RunActionStreamed("Sample", "Count", job.Progress, job.Complete);

        Runner.AddStreamedInput(jobId, "Sample", "Count", new Dictionary<string, object> { ["Count"] = 2L });
        Runner.AddStreamedInput(jobId, "Sample", "Count", new Dictionary<string, object> { ["Count"] = 3L });
        Assert.False(job.Completed);
        Runner.CompleteStreamedInputs(jobId);

        var results = job.WaitForCompletion(jobId);
        Assert.All(results, r => Assert.True(r.Result.IsSuccessful));
        var numbers = results.Select(r => r.Result.Result).OfType<SampleItem>().Select(i => i.Number).OrderBy(n => n);
        Assert.Equal(new[] { 1, 1, 2, 2, 3 }, numbers);
    }

    [Fact]
    public async Task Cancelled_job_runs_no_further_inputs()
    {
        var job = new JobRecorder();
        var jobId = await Runner.RunActionStreamed("Sample", "Count", job.Progress, job.Complete);

        await Runner.CancelAction(jobId);
        Runner.AddStreamedInput(jobId, "Sample", "Count", new Dictionary<string, object> { ["Count"] = 2L });
        Runner.CompleteStreamedInputs(jobId);

        var result = Assert.Single(job.WaitForCompletion(jobId)).Result;
        Assert.False(result.IsSuccessful);
        Assert.Null(result.Result);
    }

    [Fact]
    public void Unknown_or_unlicensed_actions_are_refused_before_they_are_scheduled()
    {
        var job = new JobRecorder();
        var one = new List<Dictionary<string, object>> { new() };

        Assert.Throws<ArgumentException>(() => { Runner.RunAction("Sample", "Missing", one, job.Progress, job.Complete); });
        Assert.Throws<ArgumentException>(() => { Runner.RunAction("Missing", "Repeat", one, job.Progress, job.Complete); });

        // Enterprise is valid, but ProOnly needs Pro and that license has expired
        Assert.Throws<InvalidLicenseException>(() => { Runner.RunAction("Sample", "ProOnly", one, job.Progress, job.Complete); });
        Assert.Throws<InvalidLicenseException>(() => { Runner.RunActionStreamed("Sample", "ProOnly", job.Progress, job.Complete); });
        Assert.Equal(0, job.Count);

        // a valid license may name the plugin command it authorizes
        var community = Plugins.Status(LicenseType.Community, ObvilixLicenseFileStatus.ExpirationPending);
        community.AuthorizedPluginCommands.Add(Tuple.Create("Sample", "ProOnly"));
        _license.Statuses.Add(community);
        var jobId = Runner.RunAction("Sample", "ProOnly", one, job.Progress, job.Complete).Result;
        Assert.Equal("pro", Assert.Single(job.WaitForCompletion(jobId.Value)).Result.Result);
    }

    [Fact]
    public async Task Settings_table_is_created_with_defaults_then_synced_from_the_provider()
    {
        _settings.Settings.Add(new Setting { Scope = SettingScope.Global, Name = GlobalSettings.UseFqdn, Value = "false" });
        _settings.Settings.Add(new Setting { Scope = SettingScope.Plugin, Plugin = "Sample", Name = "Greeting", Value = "false" });
        using var host = Host.CreateDefaultBuilder()
            .ConfigureServices(services =>
            {
                Plugins.Add(services, _license, _settings, _dbPath);
                services.AddHostedService<SyncSettingsHostedService>();
            })
            .Build();

        await host.StartAsync();

        using var scope = host.Services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<AdministrationContext>();
        var deadline = DateTime.UtcNow.AddSeconds(30);
        List<Base.Models.Setting> rows;
        do
        {
            await Task.Delay(100);
            rows = await context.Settings.AsNoTracking().ToListAsync();
        }
        while (rows.Count(r => r.Value == "false" && (r.Name == GlobalSettings.UseFqdn || r.Name == "Greeting")) < 2 && DateTime.UtcNow < deadline);

        Assert.Equal(GlobalSettings.GetGlobalSettings().Count() + 1, rows.Count);
        Assert.Equal("false", rows.Single(r => r.Scope == SettingScope.Global && r.Name == GlobalSettings.UseFqdn).Value);
        Assert.Equal("false", rows.Single(r => r.Scope == SettingScope.Plugin && r.Plugin == "Sample" && r.Name == "Greeting").Value);
        Assert.Equal("true", rows.Single(r => r.Name == GlobalSettings.PingComputerBeforeRunningTools).Value);

        await host.StopAsync();
    }

    [Fact]
    public void User_permissions_survive_a_round_trip_through_Serialize_and_Deserialize()
    {
        var permissions = new UserPermissions { Username = "alice" };
        permissions.Permissions.Add(new UserPermission("Sample", "Repeat", "", true));

        var restored = UserPermissionsBase.Deserialize(permissions.Serialize());

        Assert.Equal("alice", restored?.Username);
        Assert.True(restored.UserHasPermission("Sample", "Repeat"));
    }

    public class CountedItem
    {
        public int Count { get; set; }
    }

    public class NamedValues : Dictionary<string, string>
    {
    }

    private static List<CountedItem> CountedItems() => null;

    private static NamedValues Names() => null;

    [Fact]
    public void Output_parameters_are_described_for_items_with_a_count_and_for_a_derived_dictionary()
    {
        Dictionary<string, Type> Outputs(string method) =>
            typeof(PluginFrameworkTests).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).GetOutputParameters();

        Assert.Equal(typeof(int), Outputs(nameof(CountedItems))["IEnumerable<CountedItem>.Count"]);
        Assert.Equal(typeof(NamedValues), Outputs(nameof(Names))["IDictionary<String,String>"]);
    }
}
