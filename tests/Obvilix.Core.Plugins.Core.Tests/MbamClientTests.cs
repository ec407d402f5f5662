using System.ServiceModel;
using MBAMAdministrationService;
using Obvilix.Stubs.MbamAdministrationService;
using Xunit;

namespace Obvilix.Core.Plugins.Core.Tests;

/// <summary>
/// The MBAM administration service client (MBAMAdministrationService) against the service's stand-in. Mono's WCF sends these Task-based
/// message-contract operations and maps their faults, but cannot read their successful replies (it expects an
/// "...AsyncResponse" wrapper): there the successful calls are checked by what reached the service, and their results
/// only on .NET Framework.
/// </summary>
public class MbamClientTests : IDisposable
{
    private static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;

    private readonly MbamAdministrationServiceStandIn _service = new();
    private readonly AdministrationServiceClient _client;

    public MbamClientTests()
    {
        _service.RecoveryKeys.Add(new RecoveryKeyRecord
        {
            RecoveryKeyId = "1A2B3C4D-0000-4000-8000-000000000001", RecoveryKey = "111111-222222-333333-444444-555555-666666-777777-888888",
            VolumeGuid = "{9F1C2D3E-0000-4000-8000-000000000002}", MachineName = "PC01", MachineDomainName = "corp.example", LastUpdateTime = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc)
        });
        var tpm = new TpmHashRecord { MachineName = "PC01", MachineDomainName = "corp.example", TpmPasswordHash = "c2VjcmV0aGFzaA==", LastUpdateTime = new DateTime(2026, 1, 2, 0, 0, 0, DateTimeKind.Utc) };
        tpm.Owners.Add("CORP\\jdoe");
        _service.TpmHashes.Add(tpm);

        _client = new AdministrationServiceClient(new BasicHttpBinding(), new EndpointAddress(_service.ServiceUri));
    }

    public void Dispose()
    {
        _client.Abort();
        _service.Dispose();
    }

    private static async Task<T> Call<T>(Func<Task<T>> call) where T : class
    {
        if (!OnMono)
        {
            return await call();
        }

        await Assert.ThrowsAnyAsync<System.Xml.XmlException>(call);
        return null;
    }

    [Fact]
    public async Task Recovery_key_is_asked_for_by_the_first_eight_characters_of_its_id()
    {
        var key = (await Call(() => _client.GetRecoveryKeyAsync(new GetRecoveryKeyRequest { recoveryKeyId = "1A2B3C4D", reasonCode = "Lost" })))?.GetRecoveryKeyResult;

        Assert.Contains(("GetRecoveryKey", "Lost"), _service.Requests);
        if (key != null)
        {
            Assert.Equal("111111-222222-333333-444444-555555-666666-777777-888888", key.RecoveryKey);
            Assert.Equal("PC01", key.MachineName);
        }

        await Assert.ThrowsAsync<FaultException<InvalidKeyIdFault>>(() =>
            _client.GetRecoveryKeyAsync(new GetRecoveryKeyRequest { recoveryKeyId = "FFFFFFFF", reasonCode = "Lost" }));
    }

    [Fact]
    public async Task Tpm_hash_is_given_for_the_machine_and_to_its_owner_only()
    {
        var hash = (await Call(() => _client.GetTpmHashForUserAsync(new GetTpmHashForUserRequest
        {
            machineName = "PC01", machineDomainName = "corp.example", reasonCode = "TPMReset", userName = "jdoe", userDomainName = "CORP"
        })))?.GetTpmHashForUserResult;
        if (hash != null)
        {
            Assert.Equal("c2VjcmV0aGFzaA==", hash.TpmPasswordHash);
        }

        await Assert.ThrowsAsync<FaultException<InvalidOwnershipFault>>(() => _client.GetTpmHashForUserAsync(new GetTpmHashForUserRequest
        {
            machineName = "PC01", machineDomainName = "corp.example", reasonCode = "TPMReset", userName = "other", userDomainName = "CORP"
        }));
        await Assert.ThrowsAsync<FaultException<InvalidMachineInfoFault>>(() =>
            _client.GetTpmHashAsync(new GetTpmHashRequest { machineName = "PC99", machineDomainName = "corp.example", reasonCode = "TPMReset" }));
    }
}
