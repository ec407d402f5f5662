/*
 * Holds the device's Azure AD and Active Directory join details, which the token provider gathers
 * once and caches.
 */
using System.Security.Claims;

namespace Obvilix.Core.Agent.Client.Authentication
{
	internal class DomainJoinInformation
	{
		public string AzureActiveDirectoryTenantId { get; set; }
		public string AzureActiveDirectoryDeviceId { get; set; }
		public string ActiveDirectorySid { get; set; }
		public string ActiveDirectoryDomainName { get; set; }
	}
}
