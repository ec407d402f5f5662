using System.IO;
using System.IO.Pipes;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Win32;
using Newtonsoft.Json;
using Obvilix.Core.Agent.Client;
using Obvilix.PrivilegeManager.Agent;
using Obvilix.PrivilegeManager.Agent.CredentialProvider;
using Obvilix.PrivilegeManager.Agent.DependencyInjection;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Dto.Enums;
using Obvilix.PrivilegeManager.Shared.ActiveDirectory;
using Obvilix.PrivilegeManager.Shared.Functions;
using Obvilix.Stubs.ManagementServer;
using Xunit;

namespace Obvilix.PrivilegeManager.Tests;

/// <summary>
/// The agent plug-in's services as its ServiceRegistrar joins them, talking to the agent gateway stand-in on
/// 127.0.0.1 (the agent's authenticated client carries a token of an agent enrolled there) and serving the
/// credential provider's pipe. They share the plug-in's registry key: one after another.
/// </summary>
public class AgentTests : IDisposable
{
    private const string PrivilegeManagerKey = @"SOFTWARE\WOW6432Node\Obvilix Software\Obvilix Agent\Privilege Manager";

    public AgentTests() => DeleteKey();

    public void Dispose() => DeleteKey();

    [Fact]
    public void Settings_come_from_the_gateway_and_the_report_goes_back_to_it()
    {
        using var server = ManagementServerStandIn.Start();
        var sent = new AgentSettings
        {
            ClientSettings = new ClientSettings { UpdateSettingsInterval = 60, SendReportInterval = 30, PasswordLength = 14 },
            Users = new List<LocalUser> { new LocalUser { Id = 1, Name = "Support", LoginName = "support", PasswordType = PasswordType.Randomized } },
            Groups = new List<LocalGroup>(),
            KeyValidaton = "text"
        };
        Directory.CreateDirectory(Path.Combine(server.DataDirectory, "privilegemanager"));
        File.WriteAllText(Path.Combine(server.DataDirectory, "privilegemanager", "settings"), Cryptography.Encrypt(JsonConvert.SerializeObject(sent)));

        using var services = AgentServices(server);
        var settings = services.GetRequiredService<ISettings>();

        var received = settings.GetAgentSettingsAsync().Result;
        Assert.Equal("support", received.Users.Single().LoginName);
        // kept, encrypted, for the next minute and for the credential provider
        Assert.Equal(30, settings.GetRegistrySettings().ClientSettings.SendReportInterval);
        Assert.True(settings.GetUpdateSettingsAgeMinutes() < 1);

        var report = services.GetRequiredService<IReport>();
        var users = new List<ReportUser> { new ReportUser { Name = "support", Password = "N3w-Pa55word" } };
        var groups = new List<ReportGroup> { new ReportGroup { Name = "Administrators", SID = "S-1-5-32-544" } };
        Assert.True(report.SendReport(groups, users).Result);

        var stored = JsonConvert.DeserializeObject<AgentReport>(File.ReadAllText(Path.Combine(server.DataDirectory, "privilegemanager", "reports", ComputerName + ".json")));
        Assert.Equal("N3w-Pa55word", stored.Users.Single().Password);
        Assert.Equal("S-1-5-32-544", stored.Groups.Single().SID);
        Assert.True(settings.GetReportAgeMinutes() < 1);
    }

    [Fact]
    public void Pipe_server_answers_a_credential_provider_request()
    {
        using var server = ManagementServerStandIn.Start();
        using var services = AgentServices(server);
        services.GetRequiredService<ISettings>().SaveNewSettings(new AgentSettings
        {
            ClientSettings = new ClientSettings { PasswordLength = 14 },
            Users = new List<LocalUser>(),
            Groups = new List<LocalGroup>()
        }, null);

        var pipeServer = services.GetRequiredService<ICredentialProviderServer>();
        pipeServer.Start();
        Assert.True(pipeServer.IsRunning);

        using var client = new NamedPipeClientStream(".", "RPAM_scp", PipeDirection.InOut);
        client.Connect(10000);
        // The tile sends the activation type, then its parameters (each its own message), all encrypted.
        foreach (var message in new[] { ActivationType.SelfService, "support", "fix", @"CORP\jane" })
        {
            var bytes = Encoding.Unicode.GetBytes(Cryptography.Encrypt(message));
            client.Write(bytes, 0, bytes.Length);
            client.Flush();
            Thread.Sleep(300);
        }

        // Refused before any server call: the reason is too short. No user name, the error in its place.
        var replies = ReceiveTwo(client);
        Assert.Equal("", replies[0]);
        Assert.Equal(ActivationError.DescriptiveReasonRequired, replies[1]);
    }

    [Fact]
    public void Activation_code_in_the_local_cache_as_used_or_expired_is_refused_whatever_its_case()
    {
        using var server = ManagementServerStandIn.Start();
        using var services = AgentServices(server);
        var settings = services.GetRequiredService<ISettings>();
        var cache = new AgentCache();
        var later = DateTime.Now.AddDays(1);
        cache.AddManagedUser("support", "1a2b3c4dK7M2Q9X4R8T3", later, AgentCacheUserType.UsedActivationCode);
        cache.AddManagedUser("support", "5e6f7a8bK7M2Q9X4R8T3", later, AgentCacheUserType.SingleUsage);
        cache.AddManagedUser("support", "9c0d1e2fK7M2Q9X4R8T3", later, AgentCacheUserType.ExpiredActivationCode);
        settings.SaveLocalCache(cache);

        var managedUsers = services.GetRequiredService<IManagedUsers>();
        var agentSettings = new AgentSettings
        {
            ClientSettings = new ClientSettings { PasswordLength = 14, MaximumKeyValidity = 4 },
            Users = new List<LocalUser>(),
            Groups = new List<LocalGroup>()
        };

        Assert.Equal(ActivationError.ActivationCodeHasBeenUsed, managedUsers.ActivateManagedUser(agentSettings, "1A2B3C4DK7M2Q9X4R8T3").Message);
        Assert.Equal(ActivationError.ActivationCodeHasBeenUsed, managedUsers.ActivateManagedUser(agentSettings, "5e6f7a8bk7m2q9x4r8t3").Message);
        Assert.Equal(ActivationError.ActivationCodeHasExpired, managedUsers.ActivateManagedUser(agentSettings, "9c0d1e2fK7M2Q9X4R8T3").Message);
        // not in the cache and no managed account it could belong to
        Assert.Equal(ActivationError.ManagedUserNotFound, managedUsers.ActivateManagedUser(agentSettings, "00000000K7M2Q9X4R8T3").Message);
    }

    private const string ComputerName = "PMTESTAGENT";

    /// <summary>
    /// The plug-in's registrations, with the gateway client the agent core adds (here with a token of an agent this
    /// test enrolled with the stand-in).
    /// </summary>
    private static ServiceProvider AgentServices(ManagementServerStandIn server)
    {
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddSingleton(new AgentGatewayAuthenticatedHttpClient(new HttpClient
        {
            BaseAddress = server.BaseUri,
            DefaultRequestHeaders = { Authorization = new AuthenticationHeaderValue("Bearer", EnrolledAgentToken(server)) }
        }));
        new ServiceRegistrar().RegisterServices(services, new ConfigurationBuilder().Build());
        return services.BuildServiceProvider();
    }

    private static string EnrolledAgentToken(ManagementServerStandIn server)
    {
        var certificate = Obvilix.Core.Cryptography.Certificates.GenerateCertificate(ComputerName, "pw");
        using (var http = new HttpClient())
        {
            var enrolment = JsonConvert.SerializeObject(new { ComputerName, CertificateThumbprint = certificate.Thumbprint });
            http.PostAsync(new Uri(server.BaseUri, "api/internal/core/managementserver/agentenrollment/enrollanonymous"),
                new StringContent(enrolment, Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode();
        }

        string Encode(byte[] data) => Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        var header = Encode(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { alg = "RS256", typ = "JWT" })));
        var payload = Encode(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new
        {
            X5C = Encode(certificate.RawData),
            ComputerName,
            exp = DateTimeOffset.UtcNow.AddMinutes(10).ToUnixTimeSeconds()
        })));
        var signature = certificate.GetRSAPrivateKey().SignData(Encoding.ASCII.GetBytes(header + "." + payload), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        return header + "." + payload + "." + Encode(signature);
    }

    /// <summary>
    /// Off Windows the pipe is a byte stream, so the two replies may arrive in one read: split where both decrypt.
    /// </summary>
    private static string[] ReceiveTwo(Stream pipe)
    {
        var text = Receive(pipe);
        for (var i = 4; i < text.Length; i += 4)
        {
            try
            {
                return new[] { Cryptography.Decrypt(text.Substring(0, i)), Cryptography.Decrypt(text.Substring(i)) };
            }
            catch (Exception)
            {
            }
        }

        return new[] { Cryptography.Decrypt(text), Cryptography.Decrypt(Receive(pipe)) };
    }

    private static string Receive(Stream pipe)
    {
        var buffer = new byte[4096];
        var read = pipe.Read(buffer, 0, buffer.Length);
        return Encoding.Unicode.GetString(buffer, 0, read);
    }

    private static void DeleteKey()
    {
        using var hklm = Microsoft.Win32.RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
        hklm.DeleteSubKeyTree(PrivilegeManagerKey, false);
    }

    [Fact]
    public void A_password_the_account_refused_is_not_reported_and_is_regenerated_next_time()
    {
        var services = new ServiceCollection();
        services.AddLogging();
        new ServiceRegistrar().RegisterServices(services, new ConfigurationBuilder().Build());
        services.AddSingleton<IDirectoryEntryProvider, PasswordRefusingComputer>();
        services.AddSingleton<ILogging, NoActionLog>();
        using var provider = services.BuildServiceProvider();
        var user = new LocalUser { Name = "Support", LoginName = "support", PasswordType = PasswordType.Randomized, RegeneratePassword = true };

        provider.GetRequiredService<ILocalUsers>().UpdateUsers(new AgentSettings
        {
            ClientSettings = new ClientSettings { PasswordLength = 14 },
            Users = new List<LocalUser> { user },
            Groups = new List<LocalGroup>()
        }, out var changed);

        Assert.Empty(changed);
        Assert.True(user.RegeneratePassword);
    }

    private class NoActionLog : ILogging
    {
        public void WriteActionLog(string message) { }
    }

    /// <summary>The local machine: every account asked for is there, and refuses the password it is given.</summary>
    private class PasswordRefusingComputer : IDirectoryEntryProvider, IDirectoryEntry
    {
        public IDirectoryEntry GetLocalComputer() => this;
        public IDirectoryEntry FindChild(string name, string schemaClassName) => new PasswordRefusingComputer { Name = name };
        public void SetPassword(string password) => throw new UnauthorizedAccessException("The password does not meet the password policy requirements.");
        public string Name { get; private set; }
        public void Dispose() { }

        public IDirectoryEntry CreateDirectoryEntry(string path) => throw new NotSupportedException();
        public bool Exists(string path) => throw new NotSupportedException();
        public IDirectoryEntrySearchResult SearchSingle(string path, string filter, string[] propertiesToLoad = null) => throw new NotSupportedException();
        public string Path => throw new NotSupportedException();
        public string SchemaClassName => throw new NotSupportedException();
        public string ObjectSid => throw new NotSupportedException();
        public IEnumerable<IDirectoryEntry> Children => throw new NotSupportedException();
        public IEnumerable<IDirectoryEntry> Members => throw new NotSupportedException();
        public T GetPropertyValue<T>(string propertyName) => throw new NotSupportedException();
        public void RefreshCache(params string[] propertiesToLoad) => throw new NotSupportedException();
        public IDirectoryEntry AddChild(string name, string schemaClassName) => throw new NotSupportedException();
        public void AddPropertyValue(string propertyName, object value) => throw new NotSupportedException();
        public void Add(string name) => throw new NotSupportedException();
        public void Remove(string name) => throw new NotSupportedException();
        public bool IsMember(string name) => throw new NotSupportedException();
        public void Put(string key, object value) => throw new NotSupportedException();
        public void CommitChanges() => throw new NotSupportedException();
    }

    [Fact]
    public void An_identity_of_AzureAD_alone_is_refused_as_invalid_credentials()
    {
        using var server = ManagementServerStandIn.Start();
        using var services = AgentServices(server);
        var action = services.GetRequiredService<IActivationTypeActionsProvider>().Create(ActivationType.SelfServiceCustomRequester);

        var result = action.GetActivationResult(new AgentSettings(), "support", "printer driver install", "AzureAD", "secret");

        Assert.Equal(ActivationError.InvalidCredentials, result.Message);
    }
}
