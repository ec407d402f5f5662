/*
 * Core agent contract: start it, check licensing per license type, and query standalone mode.
 */
using Obvilix.Core.Licensing.DataStructures;
using System.Threading.Tasks;

namespace Obvilix.Core.Agent
{
	public interface IObvilixCoreAgent
	{
		Task Start();
		Task<bool> IsLicensed(LicenseType licenceType);
		bool IsStandalone();
	}
}
