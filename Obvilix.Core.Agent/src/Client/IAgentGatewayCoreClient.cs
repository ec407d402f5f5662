using Obvilix.Core.Agent.Domain;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.ManagementServer.Dto.Agent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.Core.Agent.Client
{
	/// <summary>
	/// Client calls the agent makes to the gateway for enrollment and licenses.
	/// </summary>
	internal interface IAgentGatewayCoreClient
	{
		Task<AgentEnrollmentResponse> Enroll(AgentEnrollmentRequest request);
		///<summary>
		///Requests a refreshed collection of all of this agent's licenses.
		///Each license manifest in this collection is signed by the server's signing certificate.
		///</summary>
		/// <returns>A collection of digetally signed license manifests</returns>
		Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses();
		///<summary>"Returns license status for the complete core product."</summary>
		Task<Domain.LicenseStatus> GetLicenseStatus();

		/// <summary>
		/// Returns per-license-type status, unlike GetLicenseStatus's single product status.
		/// </summary>
		Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicensestatus();

	}
}
