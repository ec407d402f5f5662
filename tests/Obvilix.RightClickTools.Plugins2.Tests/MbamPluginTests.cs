using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;
using Obvilix.RightClickTools.Plugins.MBAM;
using Obvilix.Stubs.MbamAdministrationService;
using Xunit;
using IMbamPlugin = Obvilix.RightClickTools.Plugins.MBAM.Abstractions.IMbamPlugin;
using MbamActions = Obvilix.RightClickTools.Plugins.MBAM.Abstractions.Actions;
using TpmHash = Obvilix.RightClickTools.Plugins.MBAM.Abstractions.TpmHash;

namespace Obvilix.RightClickTools.Plugins2.Tests;

/// <summary>MBAM actions run by name through the engine.</summary>
public class MbamPluginTests
{
    private static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;

    /// <summary>One MBAM service connection.</summary>
    private sealed class OneMbamConnection : NoServiceConnections
    {
        public override Task<IEnumerable<MbamServiceConnectionDto>> ListMbamServiceConnections() =>
            Task.FromResult<IEnumerable<MbamServiceConnectionDto>>(new[]
            {
                new MbamServiceConnectionDto
                {
                    AdministrationServiceUri = "HTTP://MBAM01/MBAMAdministrationService/AdministrationService.svc",
                    SqlServer = "sql.invalid", ComplianceStatusDatabase = "MBAM Compliance Status"
                }
            });
    }

    private static ServiceProvider Host(Action<IServiceCollection> more = null)
    {
        var state = new HostState();
        state.License(LicenseType.Core);
        return Tests.Host.Build(state, s =>
        {
            s.AddPlugin<IMbamPlugin, MbamPlugin>();
            more?.Invoke(s);
        });
    }

    [Fact]
    public void Compliance_without_sql_details_needs_a_service_connection_of_the_administration_uri()
    {
        using var services = Host(s => s.AddScoped<IServiceConnectionProvider, OneMbamConnection>());
        var unknown = Assert.Single(services.Run("MBAM", MbamActions.GetMBAMCompliance, new Dictionary<string, object>
        {
            ["ComputerName"] = "PC01", ["MbamAdministrationUri"] = "http://mbam02/MBAMAdministrationService/AdministrationService.svc"
        }));
        Assert.False(unknown.IsSuccessful);
        Assert.Contains("Unable to find MBAM Service Connection", unknown.ErrorMessage);
    }

    [Fact]
    public void Tpm_hash_for_a_user_goes_to_the_machines_owner_only()
    {
        // The plug-in signs in to the service with the process's Windows identity; Mono's WCF cannot (it asks for a
        // user name for HTTP Negotiate), so this job runs on .NET Framework only.
        if (OnMono)
        {
            return;
        }

        using var service = new MbamAdministrationServiceStandIn();
        var tpm = new TpmHashRecord { MachineName = "PC01", MachineDomainName = "corp.example", TpmPasswordHash = "c2VjcmV0aGFzaA==", LastUpdateTime = DateTime.UtcNow };
        tpm.Owners.Add("CORP\\jdoe");
        service.TpmHashes.Add(tpm);
        using var services = Host();

        Dictionary<string, object> Input(string user) => new()
        {
            ["ComputerName"] = "PC01", ["Reason"] = "TPMReset", ["Domain"] = "corp.example",
            ["UserName"] = user, ["UserDomain"] = "CORP", ["MbamAdministrationUri"] = service.ServiceUri.ToString()
        };

        var owner = Assert.Single(services.Run("MBAM", MbamActions.GetTPMHashForUser, Input("jdoe")));
        Assert.True(owner.IsSuccessful, owner.ErrorMessage);
        Assert.Equal("c2VjcmV0aGFzaA==", ((TpmHash)owner.Result).TpmPasswordHash);
        Assert.Contains(("GetTpmHashForUser", "TPMReset"), service.Requests);

        var other = Assert.Single(services.Run("MBAM", MbamActions.GetTPMHashForUser, Input("mallory")));
        Assert.False(other.IsSuccessful);
        Assert.Contains("does not own PC01", other.ErrorMessage);
    }
}
