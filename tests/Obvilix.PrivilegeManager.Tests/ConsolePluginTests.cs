using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Obvilix.Core.Common.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.Core.Plugins.Base.Services.Actions;
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.Core.Plugins.Base.Settings;
using Obvilix.PrivilegeManager.ConsoleExtension.DependencyInjection;
using Obvilix.PrivilegeManager.ConsoleExtension.Services;
using Obvilix.PrivilegeManager.Shared.Functions.Services;
using Xunit;

namespace Obvilix.PrivilegeManager.Tests;

public class ConsolePluginTests
{
    [Fact]
    public async Task Self_hosted_console_client_reaches_the_plugin_action_and_gets_its_management_server_error()
    {
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddCommonCore();
        services.AddObvilixBasePlugins<NoSettings, ProLicense, NoServiceConnections>(
            new ObvilixPluginOptions { SqliteDbConnectionString = "Data Source=:memory:" });
        new ServiceRegistrar().RegisterServices(services, new ConfigurationBuilder().Build());

        using var provider = services.BuildServiceProvider();
        var engineClient = new SelfHostedObvilixClient(provider.GetRequiredService<IObvilixActionRunner>(),
            provider.GetRequiredService<IObvilixActionService>(), null, null, null, NullLogger<SelfHostedObvilixClient>.Instance);
        var client = new PrivilegeManagerPluginClient(engineClient, provider.GetRequiredService<IEnvironment>());

        var error = await Assert.ThrowsAsync<InvalidOperationException>(() => client.GetPmAgentAsync("PC1"));
        Assert.Contains("GetPmAgent needs the Obvilix management server", error.Message);
    }

    private class ProLicense : ILicenseProvider
    {
        public Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses() =>
            Task.FromResult(Enumerable.Empty<LicenseManifest<ObvilixLicense>>());

        public Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatus() =>
            Task.FromResult<IEnumerable<ObvilixLicenseTypeStatus>>(new[]
            {
                new ObvilixLicenseTypeStatus { LicenseType = LicenseType.Pro, Status = ObvilixLicenseFileStatus.Valid }
            });
    }

    private class NoSettings : IReadOnlyPluginSettingProvider
    {
        public Task<IEnumerable<Setting>> GetAllSettings() => Task.FromResult(Enumerable.Empty<Setting>());
        public Task<string> GetSetting(string plugin, string name) => Task.FromResult<string>(null);
        public Task<string> GetGlobalSetting(string name) => Task.FromResult<string>(null);
    }

    private class NoServiceConnections : IServiceConnectionProvider
    {
        public Task CreateActiveDirectoryServiceConnection(string domain, bool confirmed, string proxyCertificate = "") => throw new NotSupportedException();
        public Task CreateMbamServiceConnection(string a, string b, string c, string d, bool confirmed, string proxyCertificate = "") => throw new NotSupportedException();
        public Task CreateMemcmServiceConnection(string a, string b, bool confirmed, string c = "", string d = "", string proxyCertificate = "") => throw new NotSupportedException();
        public Task<MemcmServiceConnectionDto> GetMemcmServiceConnection(string smsProvider, string siteCode) => throw new NotSupportedException();
        public Task<IEnumerable<ActiveDirectoryServiceConnectionDto>> ListActiveDirectoryServiceConnections() => throw new NotSupportedException();
        public Task<IEnumerable<MbamServiceConnectionDto>> ListMbamServiceConnections() => throw new NotSupportedException();
        public Task<IEnumerable<MemcmServiceConnectionDto>> ListMemcmServiceConnections() => throw new NotSupportedException();
        public Task<IEnumerable<SmtpServiceConnectionDto>> ListSmtpServiceConnections() => throw new NotSupportedException();
        public Task<IEnumerable<AzureActiveDirectoryServiceConnectionDto>> ListAzureActiveDirectoryServiceConnections() => throw new NotSupportedException();
    }
}
