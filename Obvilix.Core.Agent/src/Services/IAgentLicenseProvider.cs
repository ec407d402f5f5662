/*
 * Agent-side license provider that adds to ILicenseProvider general and per-type license checks, a
 * license download and a download wait interval.
 */
using Obvilix.Core.Agent.Domain;
using Obvilix.Core.Licensing.DataStructures;
using System.Threading.Tasks;

namespace Obvilix.Core.Agent.Services
{
	internal interface IAgentLicenseProvider : ILicenseProvider
	{
		System.TimeSpan WaitForDownloadLicenseTime { get; }
		Task<bool> IsLicensed(LicenseType licenseType);
		Task<bool> IsLicensed();
		Task<bool> DownloadLicense();
	}
}
