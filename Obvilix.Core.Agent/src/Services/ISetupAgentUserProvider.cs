/*
 * Contract for verifying the agent namespace and setting up the user agent, with a flag reporting
 * each step.
 */
namespace Obvilix.Core.Agent.Services
{
	public interface ISetupAgentUserProvider
	{
		void VerifyObvilixAgentNamespace();
		void SetupUserAgent();
		bool ObvilixAgentNamespaceVerified { get; }
		bool UserAgentSetup { get; }
	}
}
