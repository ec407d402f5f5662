using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Obvilix.Core.Common;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Services.Licensing;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Services.Actions;
using Xunit;

namespace Obvilix.Core.ConsoleExtension.Tests;

/// <summary>The licence statuses the console's licence client reports.</summary>
public class StatusLicenseClient(params ObvilixLicenseTypeStatus[] statuses) : ILicenseClient
{
    public Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses() => Task.FromResult(Enumerable.Empty<LicenseManifest<ObvilixLicense>>());

    public Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatus() => Task.FromResult<IEnumerable<ObvilixLicenseTypeStatus>>(statuses);
}

public class ListedActions(params ObvilixPluginAction[] actions) : IObvilixActionService
{
    public IEnumerable<ObvilixPluginAction> GetActions() => actions;
}

/// <summary>A console tool whose first permission check fails, as while the server cannot be reached yet.</summary>
public class FlakyTool : Plugin.IPlugin
{
    private int _checks;

    public string DisplayName => "Flaky";

    public Task<bool> UserHasPermission() => ++_checks == 1 ? throw new HttpRequestException("not reachable") : Task.FromResult(true);

    public Task Execute(InputParameters parameters) => Task.CompletedTask;
}

/// <summary>Runs the dispatcher's work on the calling thread (no WPF application under test).</summary>
public class InlineDispatcher() : RealProxy(typeof(IUiDispatcher))
{
    public override IMessage Invoke(IMessage msg)
    {
        var call = (IMethodCallMessage)msg;
        ((Action)call.Args[0])();
        return new ReturnMessage(Result.Ok(), null, 0, call.LogicalCallContext, call);
    }
}

// PermissionService keeps one process-wide cache: its tests run one after the other.
[Collection("permissions")]
public class LicensingRuleTests
{
    private static ObvilixLicenseTypeStatus Status(LicenseType type, ObvilixLicenseFileStatus status) =>
        new() { LicenseType = type, Status = status };

    private static ObvilixPluginAction Action(string plugin, string permission, LicenseType type) =>
        new() { PluginName = plugin, Name = permission, RequiredPermission = permission, LicenseType = type };

    private static readonly ObvilixPluginAction[] Actions =
    {
        Action("Network", "Ping", LicenseType.Free | LicenseType.Enterprise),
        Action("ConfigMgrClient", "Restart", LicenseType.Enterprise),
        Action("Core", "Configure", LicenseType.ConsoleExtension),
    };

    private static IPermissionService Permissions(params ObvilixLicenseTypeStatus[] statuses)
    {
        IPermissionService service = new PermissionService(new RmsHttpClient(new HttpClient()), null, new ListedActions(Actions), new NoServerUrl(), new StatusLicenseClient(statuses));
        service.Invalidate();
        return service;
    }

    [Fact]
    public async Task Standalone_permissions_follow_the_licence_types_of_valid_or_expired_licences()
    {
        var enterprise = Permissions(Status(LicenseType.Enterprise, ObvilixLicenseFileStatus.Valid));
        Assert.True(await enterprise.UserHasPermission("ConfigMgrClient", "Restart"));
        Assert.True(await enterprise.UserHasPermission("Network", "Ping"));
        Assert.False(await enterprise.UserHasPermission("Core", "Configure"));

        var expired = Permissions(Status(LicenseType.Enterprise, ObvilixLicenseFileStatus.Expired));
        Assert.True(await expired.UserHasPermission("ConfigMgrClient", "Restart"));

        var invalid = Permissions(Status(LicenseType.Enterprise, ObvilixLicenseFileStatus.Invalid));
        Assert.False(await invalid.UserHasPermission("ConfigMgrClient", "Restart"));
    }

    [Fact]
    public async Task A_console_extension_licence_grants_only_console_extension_actions()
    {
        var permissions = Permissions(Status(LicenseType.ConsoleExtension, ObvilixLicenseFileStatus.Valid));

        Assert.True(await permissions.UserHasPermission("Core", "Configure"));
        Assert.False(await permissions.UserHasPermission("Network", "Ping"));
        Assert.Null(Permissions().UserHasPermissionInCache("Core", "Configure"));
    }

    private static ILicenseCache Cache(params ObvilixLicenseTypeStatus[] statuses) =>
        new LicenseCache(new SelfHostedObvilixClient(null, null, new StatusLicenseClient(statuses), null, new VersionProvider(new Version(1, 0)), NullLogger<SelfHostedObvilixClient>.Instance),
            null, NullLogger<LicenseCache>.Instance);

    [Theory]
    [InlineData(LicenseType.FullConsole, ObvilixLicenseFileStatus.Valid, true)]
    [InlineData(LicenseType.TrialConsole, ObvilixLicenseFileStatus.Trial, true)]
    [InlineData(LicenseType.FullConsole, ObvilixLicenseFileStatus.Expired, false)]
    [InlineData(LicenseType.ConsoleExtension, ObvilixLicenseFileStatus.Valid, false)]
    public async Task Licence_cache_finds_a_licence_only_for_a_valid_or_trial_full_console_licence(LicenseType type, ObvilixLicenseFileStatus status, bool found)
    {
        Assert.Equal(found, await Cache(Status(type, status)).FindLicenseAsync());
    }

    [Fact]
    public async Task Licence_cache_answers_no_until_the_licences_are_loaded()
    {
        var cache = Cache(Status(LicenseType.FullConsole, ObvilixLicenseFileStatus.Valid));

        Assert.False(cache.FindLicense());
        await cache.PopulateLicenses();
        Assert.True(cache.FindLicense());
    }

    [Fact]
    public async Task Tool_permissions_load_again_after_a_load_that_failed()
    {
        var id = Guid.NewGuid();
        using var host = new ConsoleHost(s => s.AddSingleton<FlakyTool>().AddSingleton<Plugin.IPlugin>(p => p.GetRequiredService<FlakyTool>()));
        host.Services.GetRequiredService<IPluginLoader>().Register<FlakyTool>(id);
        var cache = new ToolPermissionCache(host.Services.GetRequiredService<IPluginLoader>(), host.Services, (IUiDispatcher)new InlineDispatcher().GetTransparentProxy(), NullLogger<ToolPermissionCache>.Instance);

        Assert.False(await cache.HasPermissionAsync(id));
        Assert.True(await cache.HasPermissionAsync(id));
    }
}
