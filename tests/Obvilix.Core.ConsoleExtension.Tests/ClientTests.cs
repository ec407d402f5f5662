using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Common;
using Obvilix.Core.Common.DependencyInjection;
using System.Threading;
using Microsoft.Extensions.Hosting;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Services.Licensing;
using Obvilix.Core.ConsoleExtension.Services.ServiceConnections;
using Obvilix.Core.ConsoleExtension.Services.Settings;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.Core.Plugins.Base.Settings;
using Obvilix.Core.Plugins.Base.Exceptions;
using Obvilix.RightClickTools.Plugins.Networking;
using Obvilix.RightClickTools.Plugins.Networking.Abstractions;
using Xunit;

namespace Obvilix.Core.ConsoleExtension.Tests;

/// <summary>Licence statuses the action engine checks actions against (the console takes them from its licence client).</summary>
public class GrantedLicenses : ILicenseProvider
{
    public static readonly List<ObvilixLicenseTypeStatus> Statuses = new();

    public Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses() =>
        Task.FromResult(Enumerable.Empty<LicenseManifest<ObvilixLicense>>());

    public Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatus() =>
        Task.FromResult<IEnumerable<ObvilixLicenseTypeStatus>>(Statuses.ToList());
}

public sealed class ClientTests : IDisposable
{
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "obvilix-client-" + Guid.NewGuid().ToString("N"));
    private readonly ServiceProvider _services;

    public ClientTests()
    {
        Directory.CreateDirectory(_folder);
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddCommonCore();
        services.AddSingleton<IObvilixServerUrlProvider, NoServerUrl>();
        services.AddSingleton<SettingCache>();
        services.AddTransient(_ => new RmsHttpClient(new HttpClient()));
        // the plug-in framework as the console's DI adds it without a management server
        services.AddObvilixBasePlugins<PluginSettingProvider, GrantedLicenses, SelfHostedServiceConnectionProvider>(
            new ObvilixPluginOptions { SqliteDbConnectionString = $"Data Source={Path.Combine(_folder, "ConsoleExtension.sqlite")}" });
        services.AddPlugin<INetworkingPlugin, NetworkPlugin>();
        services.AddTransient<IObvilixClient, SelfHostedObvilixClient>();
        services.AddTransient<IObvilixClientFactory, CoreClientFactory>();
        services.AddSingleton<ILicenseClient, Services.Licensing.LicenseClient>();
        services.AddSingleton<IPermissionService, PermissionService>();
        services.AddSingleton<IVersionProvider>(new VersionProvider(new Version(1, 0)));
        _services = services.BuildServiceProvider();

        // as the host starts: the framework's hosted service migrates its database and fills the default settings
        foreach (var hosted in _services.GetServices<IHostedService>())
            hosted.StartAsync(CancellationToken.None).Wait();
        _services.GetRequiredService<SettingCache>().SetGlobal(GlobalSettings.UseFqdn, "true");
    }

    public void Dispose()
    {
        GrantedLicenses.Statuses.Clear();
        _services.Dispose();
        try { Directory.Delete(_folder, true); } catch { }
    }

    private Task<IEnumerable<ObvilixResultEnvelope>> Ping() =>
        _services.GetRequiredService<IObvilixClientFactory>().CreateClient().RunAction("Network", Actions.PingComputer,
            new List<Dictionary<string, object>> { new() { ["ComputerName"] = "127.0.0.1" } });

    [Fact]
    public async Task Self_hosted_client_pings_a_device_through_the_action_engine()
    {
        GrantedLicenses.Statuses.Add(new ObvilixLicenseTypeStatus { LicenseType = LicenseType.Free, Status = ObvilixLicenseFileStatus.Valid });

        var result = Assert.Single(await Ping()).Result;

        Assert.True(result.IsSuccessful, result.ErrorMessage + result.StackTrace);
        var reply = Assert.IsType<DevicePingResult>(result.Result);
        Assert.Equal(IPStatus.Success, reply.Status);
    }

    [Fact]
    public async Task Self_hosted_client_reports_the_refusal_when_no_licence_grants_the_action()
    {
        await Assert.ThrowsAsync<InvalidLicenseException>(Ping);
    }
}
