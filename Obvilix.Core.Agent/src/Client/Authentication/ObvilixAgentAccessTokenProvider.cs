/*
 * Builds a self-signed RS256 JWT carrying device identity claims and signs it with the
 * enrollment's client certificate. GetAccessToken requires an enrollment. GetJwt returns a cached
 * token for that certificate when one exists. Otherwise it gathers the computer name, FQDN,
 * domain-join details and ConfigMgr client ID, then signs and caches a new token. The domain-join
 * details and the client ID are cached separately in the same cache object, so their slow lookups
 * run once. Lookups swallow failures and fall back to empty strings, so a missing domain or
 * ConfigMgr client never blocks token creation.
 */
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.Tokens;
using Obvilix.Core.Agent.Client.Enrollment;
using Obvilix.PInvoke;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices.ActiveDirectory;
using System.IdentityModel.Tokens.Jwt;
using System.Management;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Text;

namespace Obvilix.Core.Agent.Client.Authentication
{
	internal class ObvilixAgentAccessTokenProvider : IAccessTokenProvider
	{
		private readonly ILogger<ObvilixAgentAccessTokenProvider> _logger;
		private readonly IEnrollmentProvider _enrollmentProvider;
		private readonly IObvilixAgentAccessTokenProviderCache _cache;

		/// <summary>
		/// This is virtual so a subclass can supply another name, but it feeds only the
		/// ComputerName claim; the payload issuer reads Environment.MachineName directly.
		/// </summary>
		protected virtual string DeviceName => Environment.MachineName;
		public ObvilixAgentAccessTokenProvider(ILogger<ObvilixAgentAccessTokenProvider> logger, IEnrollmentProvider enrollmentProvider, IObvilixAgentAccessTokenProviderCache cache)
		{
			_logger = logger;
			_enrollmentProvider = enrollmentProvider;
			_cache = cache;
		}
		/// <summary>
		/// Throws InvalidOperationException when no enrollment exists, so callers must enroll
		/// first.
		/// </summary>
		public string GetAccessToken()
		{
			var enrollment = _enrollmentProvider.GetEnrollment();
			if (enrollment != null)
			{
				return GetJwt(enrollment.ClientCertificate);
			}
			throw new InvalidOperationException("An access token cannot be created because the agent is not enrolled");
		}
		private string GetJwt(X509Certificate2 certificate)
		{
			var handler = new JwtSecurityTokenHandler();
			// A cached token is stored as an object and serialized again on each call.
			if (_cache.TryGetAuthenticationToken(certificate, out var token))
			{
				return handler.WriteToken(token);
			}
			_logger.LogDebug("Authentication token not found in cache, generating a new one.");

			// Signing needs the certificate's private key; RS256 means RSA with SHA-256.
			var x509SecurityKey = new X509SecurityKey(certificate);
			var header = new JwtHeader(new SigningCredentials(x509SecurityKey, "RS256"));
			var computerName = this.DeviceName;
			var fqdn = this.GetFQDN();
			var azureAdTenantId = this.GetDomainJoinInformation();
			var ipAddress = "127.0.0.1";
			// Null domain-join values are turned into empty strings so that every claim has a
			// value.
			var claims = new List<System.Security.Claims.Claim>
			{
				new System.Security.Claims.Claim("ComputerName", computerName),
				new System.Security.Claims.Claim("ComputerDomain", azureAdTenantId.ActiveDirectoryDomainName == null ? "" : azureAdTenantId.ActiveDirectoryDomainName),
				new System.Security.Claims.Claim("ComputerSid", azureAdTenantId.ActiveDirectorySid == null ? "" : azureAdTenantId.ActiveDirectorySid),
				new System.Security.Claims.Claim("SccmClientGuid", this.GetConfigMgrClientUniqueID()),
				new System.Security.Claims.Claim("Fqdn", fqdn),
				new System.Security.Claims.Claim("AadTenantId", azureAdTenantId.AzureActiveDirectoryTenantId == null ? "" : azureAdTenantId.AzureActiveDirectoryTenantId),
				new System.Security.Claims.Claim("AadDeviceId", azureAdTenantId.AzureActiveDirectoryDeviceId == null ? "" : azureAdTenantId.AzureActiveDirectoryDeviceId),
				new System.Security.Claims.Claim("IpAddress", ipAddress),
				new System.Security.Claims.Claim("X5C", Base64UrlEncode(x509SecurityKey.Certificate.RawData)),
				new System.Security.Claims.Claim("Version", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()),
				new System.Security.Claims.Claim("ClientType", "Agent")

			};
			// Issuer is the machine name and there is no audience. The token is valid from now for
			// 3600 seconds, and the cache drops it at the midpoint, after 1800 seconds.
			var payload = new JwtPayload(Environment.MachineName, null, claims, DateTime.UtcNow, DateTime.UtcNow.AddSeconds(3600));


			token = new JwtSecurityToken(header, payload);
			// The token is cached under the certificate, so calls before the cache's renewal point
			// reuse it.
			_cache.AddAuthenticationToken(certificate, token);
			return handler.WriteToken(token);
		}

		/// <summary>
		/// Prefers the DNS domain from GetComputerNameEx, using a 260-character buffer. If that
		/// call fails on Windows, it asks Active Directory for the computer's domain. Any
		/// exception, or a non-Windows failure, yields an empty string.
		/// </summary>
		private string GetDomain()
		{
			try
			{
				var name = new StringBuilder(260);
				uint namelen = 260;

				if (Kernel32.GetComputerNameEx(Kernel32.COMPUTER_NAME_FORMAT.ComputerNameDnsDomain, name, ref namelen))
				{
					return name.ToString();
				}
				else if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
				{
					using (var computerDomain = System.DirectoryServices.ActiveDirectory.Domain.GetComputerDomain())
					{
						return computerDomain.Name;
					}
				}
				return "";
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Appends the IP global domain name to the host name unless it is already there. For
		/// example, host pc1 with domain corp.local gives pc1.corp.local, while pc1.corp.local is
		/// left as is. With an empty domain name the suffix is just a dot, so pc1 becomes pc1.
		/// </summary>
		private string GetFQDN()
		{
			var domainName = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName;
			var hostName = Dns.GetHostName();

			domainName = "." + domainName;
			if (!hostName.EndsWith(domainName))  // if hostname does not already include domain name
			{
				hostName += domainName;   // add the domain name part
			}

			return hostName;
		}

		/// <summary>
		/// Computed on the first call and stored on the cache object, whose property never expires,
		/// so later tokens reuse it.
		/// </summary>
		private DomainJoinInformation GetDomainJoinInformation()
		{
			if(_cache.DomainJoinInformation != null)
			{
				return _cache.DomainJoinInformation;
			}
			// The join certificate thumbprint returned here is what fills the tenant ID field
			// below.
			NetAPI32.GetAzureAadJoinInfo(out var strJoinCertificateThumbprint, true, out var strDeviceId);
			var name = this.GetDomain();
			var sidObj = "";
			// A failed SID lookup leaves the SID as an empty string instead of failing token
			// creation.
			try
			{
				sidObj = LookupAccountName(name, Environment.MachineName, out var _, out var _).ToString();
			}
			catch
			{

				// Do nothing
			}
			var domainJoinInformation = new DomainJoinInformation
			{
				AzureActiveDirectoryDeviceId = strDeviceId,
				AzureActiveDirectoryTenantId = strJoinCertificateThumbprint,
				ActiveDirectoryDomainName = name,
				ActiveDirectorySid = sidObj
			};
			_cache.DomainJoinInformation = domainJoinInformation;
			return domainJoinInformation;
		}
		/// <summary>
		/// Uses the two-call Win32 pattern. The first call, with null buffers, only learns the
		/// sizes and fails with ERROR_INSUFFICIENT_BUFFER (0x7A). The second call fills the
		/// buffers.
		/// </summary>
		private SecurityIdentifier LookupAccountName(string systemName, string accountName, out string strDomainName, out AdvApi32.SID_NAME_USE accountType)
		{
			uint cbSid = 0;
			uint cchReferencedDomainName = 0;
			// Computer accounts carry a trailing dollar sign, so PC1 is looked up as PC1$.
			if (!accountName.EndsWith("$"))
			{
				accountName = accountName + "$";
			}


			AdvApi32.LookupAccountName(systemName, accountName, null, ref cbSid, null, ref cchReferencedDomainName, out accountType);
			if (System.Runtime.InteropServices.Marshal.GetLastWin32Error() == 0x7A)
			{
				var SID = new byte[cbSid];
				var referencedDomainName = new StringBuilder((int)cchReferencedDomainName);
				if (AdvApi32.LookupAccountName(systemName, accountName, SID, ref cbSid, referencedDomainName, ref cchReferencedDomainName, out accountType))
				{
					strDomainName = referencedDomainName.ToString();
					return new SecurityIdentifier(SID, 0);
				}
			}
			// Any other outcome throws a Win32Exception built from the last Win32 error.
			throw new Win32Exception();
		}


		/// <summary>
		/// Reads ClientId from the first CCM_Client WMI instance under root\ccm. If the namespace
		/// is missing, an error occurs or there are no instances, an empty string is cached, so the
		/// query is not retried.
		/// </summary>
		private string GetConfigMgrClientUniqueID()
		{
			if(_cache.ConfigMgrClientID != null)
			{
				return _cache.ConfigMgrClientID;
			}
			try
			{
				var scope = new ManagementScope(@"root\ccm");
				var query = new ObjectQuery("SELECT * FROM CCM_Client");
				using (var searcher = new ManagementObjectSearcher(scope, query))
				using (var results = searcher.Get())
				{
					foreach (ManagementObject queryObj in results)
					{
						_cache.ConfigMgrClientID = queryObj["ClientId"]?.ToString() ?? "";
						return _cache.ConfigMgrClientID;
					}
				}
			}
			catch
			{

				//Do nothing
			}
			_cache.ConfigMgrClientID = "";
			return _cache.ConfigMgrClientID;
		}

		/// <summary>
		/// Encodes base64url without padding: trailing '=' characters are dropped, '+' becomes '-'
		/// and '/' becomes '_'. For example, ab+/cd== becomes ab-_cd.
		/// </summary>
		private static string Base64UrlEncode(byte[] arg)
		{
			return Convert.ToBase64String(arg).Split('=')[0].Replace('+', '-').Replace('/', '_');
		}
	}
}
