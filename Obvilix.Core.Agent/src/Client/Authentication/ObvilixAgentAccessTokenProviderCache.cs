/*
 * Keeps tokens in an in-memory cache keyed by the certificate's string form, and expires each one
 * at half its validity. Domain-join details and the client ID are plain properties with no expiry.
 * After Dispose, both token methods throw ObjectDisposedException.
 */
using Microsoft.Extensions.Caching.Memory;
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Cryptography.X509Certificates;

namespace Obvilix.Core.Agent.Client.Authentication
{

	internal sealed class ObvilixAgentAccessTokenProviderCache : IObvilixAgentAccessTokenProviderCache, IDisposable
	{
		private readonly IMemoryCache _cache;
		private bool _disposed;
		public DomainJoinInformation DomainJoinInformation { get; set; }

		public string ConfigMgrClientID { get; set; }

		public ObvilixAgentAccessTokenProviderCache()
		{
			this._cache = new MemoryCache(new MemoryCacheOptions());
		}
		public bool TryGetAuthenticationToken(X509Certificate2 certificate, out JwtSecurityToken token)
		{
			ThrowIfDisposed();
			if (certificate == null)
			{
				throw new ArgumentNullException(nameof(certificate));
			}
			// The key is certificate.ToString(), so certificates with the same string form share
			// one entry.
			if (_cache.TryGetValue<JwtSecurityToken>(certificate.ToString(), out var jwtToken))
			{
				token = jwtToken;
				return true;
			}
			token = null;
			return false;
		}

		public void AddAuthenticationToken(X509Certificate2 certificate, JwtSecurityToken token)
		{
			ThrowIfDisposed();
			if (certificate == null)
			{
				throw new ArgumentNullException(nameof(certificate));
			}
			if (token == null)
			{
				throw new ArgumentNullException(nameof(certificate));
			}
			// Sets an absolute expiry at the midpoint of validity. A token valid for 3600 seconds
			// from 10:00:00 leaves the cache at 10:30:00, and the next request then builds a fresh
			// one.
			var totalValidTime = token.Payload.ValidTo - token.Payload.ValidFrom;
			var halfValidTime = new TimeSpan(totalValidTime.Ticks / 2);
			var renewalTime = token.Payload.ValidFrom + halfValidTime;
			_cache.Set(certificate.ToString(), token, renewalTime);
		}
		/// <summary>
		/// Dispose can be called more than once; later calls return without disposing the cache
		/// again.
		/// </summary>
		public void Dispose()
		{
			if (_disposed)
			{
				return;
			}
			_disposed = true;
			_cache.Dispose();
		}
		private void ThrowIfDisposed()
		{
			if (this._disposed)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}
		}
	}
}
