/*
 * Exposes the gateway calls the agent needs behind IAgentGatewayCoreClient, passing enrollment to
 * RmsEnrollmentClient and drawing license data from AgentGatewayClient. The license methods drain
 * the async streams into lists, so callers get fully materialized collections and any HTTP or
 * parse error surfaces when the returned task is awaited.
 */
using Obvilix.Core.Agent.Client.Enrollment;
using Obvilix.Core.Agent.Domain;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.ManagementServer.Dto.Agent;

namespace Obvilix.Core.Agent.Client;

internal class AgentGatewayCoreClient : IAgentGatewayCoreClient
{
    private readonly RmsEnrollmentClient _enrollmentClient;
    private readonly AgentGatewayClient _agentGatewayClient;
	
    public AgentGatewayCoreClient(RmsEnrollmentClient enrollmentClient, AgentGatewayClient agentGatewayClient)
    {
        _enrollmentClient = enrollmentClient;
        _agentGatewayClient = agentGatewayClient;
    }

    /// <summary>
    /// The enrollment client's result is passed through unchanged, null included.
    /// </summary>
    public async Task<AgentEnrollmentResponse?> Enroll(AgentEnrollmentRequest request)
    {
	    return await _enrollmentClient.Enroll(request);
    }

	public async Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses()
	{
		var licenses = new List<LicenseManifest<ObvilixLicense>>();
		await foreach (var license in _agentGatewayClient.GetLicenses())
		{
			licenses.Add(license);
		}
		return licenses;
		   
	}
	
	/// <summary>
	/// Makes the same request as GetLicenseStatus below but returns the raw list instead of
	/// wrapping it.
	/// </summary>
	public async Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicensestatus()
	{
		var licenseStatus = new List<ObvilixLicenseTypeStatus>();
		await foreach (var licenseType in _agentGatewayClient.GetLicenseStatus())
		{
			licenseStatus.Add(licenseType);
		}
		return licenseStatus;
	}
	
	public async Task<LicenseStatus> GetLicenseStatus()
	{
		var licenseStatus = new List<ObvilixLicenseTypeStatus>();
		await foreach (var licenseType in _agentGatewayClient.GetLicenseStatus())
		{
			licenseStatus.Add(licenseType);
		}
		// The full status list is collected before it is handed to LicenseStatus.
		return new LicenseStatus(licenseStatus);
	}
	   
}
