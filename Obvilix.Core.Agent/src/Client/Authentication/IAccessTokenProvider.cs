/*
 * Contract for producing the agent's access token as a serialized string.
 */
namespace Obvilix.Core.Agent.Client.Authentication
{
	public interface IAccessTokenProvider
    {
		string GetAccessToken();
    }
}
