/*
 * Cache contract for the token provider: domain-join details and the ConfigMgr client ID once they
 * are looked up, and signed tokens stored per certificate.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Cryptography.X509Certificates;

namespace Obvilix.Core.Agent.Client.Authentication
{
	internal interface IObvilixAgentAccessTokenProviderCache
	{
		DomainJoinInformation DomainJoinInformation { get; set; }

		string ConfigMgrClientID { get; set; }
		bool TryGetAuthenticationToken(X509Certificate2 certificate, out JwtSecurityToken token);
		void AddAuthenticationToken(X509Certificate2 certificate, JwtSecurityToken token);
	}
}
