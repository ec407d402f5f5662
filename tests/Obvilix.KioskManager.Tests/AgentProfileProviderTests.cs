using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Agent.Client;
using Obvilix.KioskManager.Agent.DependencyInjection;
using Obvilix.KioskManager.Plugins.KioskManager;
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter;
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions;
using Obvilix.Stubs.ManagementServer;
using Xunit;

namespace Obvilix.KioskManager.Tests;

/// <summary>
/// The agent plug-in's read-only profile providers as its ServiceRegistrar joins them, reading the agent gateway
/// stand-in on 127.0.0.1 with the token of an agent enrolled there.
/// </summary>
public class AgentProfileProviderTests
{
    private const string ComputerName = "KMTESTAGENT";

    [Fact]
    public void Agent_lists_the_kiosk_and_write_filter_profiles_the_gateway_holds()
    {
        using var server = ManagementServerStandIn.Start();
        var folder = Path.Combine(server.DataDirectory, "kioskmanager");
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "KioskManagerProfiles.json"),
            "[{\"Name\":\"Library\",\"Profile\":\"<ModelData />\"},{\"Name\":\"Exam\",\"Profile\":\"\"}]");
        File.WriteAllText(Path.Combine(folder, "UwfProfiles.json"),
            "[{\"Name\":\"Lab\",\"Guid\":\"0f8fad5b-d9cb-469f-a165-70867728950e\",\"OverlayType\":1,\"OverlaySize\":2048,"
            + "\"FileExclusions\":[\"C:\\\\Data\"],\"RegistryExclusions\":[]}]");

        using var services = AgentServices(server, EnrolledAgentToken(server));

        var kiosk = services.GetRequiredService<IKioskManagerProfileProvider>().GetKioskManagerProfiles().Result.ToList();
        Assert.Equal(new[] { "Library", "Exam" }, kiosk.Select(p => p.Name));
        Assert.Equal("<ModelData />", kiosk[0].Profile);

        var uwf = services.GetRequiredService<IUwfProfileProvider>().GetUwfProfiles().Result.Single();
        Assert.Equal(("Lab", OverlayType.Disk, 2048u), (uwf.Name, uwf.OverlayType, uwf.OverlaySize));
        Assert.Equal(new Guid("0f8fad5b-d9cb-469f-a165-70867728950e"), uwf.Guid);
        Assert.Equal("C:\\Data", uwf.FileExclusions.Single());
    }

    [Fact]
    public void Agent_that_is_not_enrolled_gets_an_error_not_an_empty_list()
    {
        using var server = ManagementServerStandIn.Start();
        using var services = AgentServices(server, "not.a.token");

        var error = Assert.Throws<AggregateException>(() => services.GetRequiredService<IKioskManagerProfileProvider>().GetKioskManagerProfiles().Result);
        Assert.IsType<HttpRequestException>(error.InnerException);
    }

    /// <summary>The plug-in's registrations, with the gateway client the agent core adds.</summary>
    private static ServiceProvider AgentServices(ManagementServerStandIn server, string token)
    {
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddSingleton(new AgentGatewayAuthenticatedHttpClient(new HttpClient
        {
            BaseAddress = server.BaseUri,
            DefaultRequestHeaders = { Authorization = new AuthenticationHeaderValue("Bearer", token) }
        }));
        new ServiceRegistrar().RegisterServices(services, new ConfigurationBuilder().Build());
        return services.BuildServiceProvider();
    }

    /// <summary>Enrols an agent with the stand-in and signs a token with its certificate, as the agent does.</summary>
    private static string EnrolledAgentToken(ManagementServerStandIn server)
    {
        var certificate = Obvilix.Core.Cryptography.Certificates.GenerateCertificate(ComputerName, "pw");
        using (var http = new HttpClient())
        {
            var enrolment = JsonSerializer.Serialize(new { ComputerName, CertificateThumbprint = certificate.Thumbprint });
            http.PostAsync(new Uri(server.BaseUri, "api/internal/core/managementserver/agentenrollment/enrollanonymous"),
                new StringContent(enrolment, Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode();
        }

        string Encode(byte[] data) => Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        var header = Encode(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(new { alg = "RS256", typ = "JWT" })));
        var payload = Encode(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(new
        {
            X5C = Encode(certificate.RawData),
            ComputerName,
            exp = DateTimeOffset.UtcNow.AddMinutes(10).ToUnixTimeSeconds()
        })));
        var signature = certificate.GetRSAPrivateKey().SignData(Encoding.ASCII.GetBytes(header + "." + payload), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        return header + "." + payload + "." + Encode(signature);
    }
}
