/*
 * Sends a license activation request to a remote HTTP service and returns the license manifest the
 * service answers with. The request bundles the license, a device identifier, the application id
 * and an optional device count as JSON, and posts it to a fixed path relative to the base address
 * set at construction. When a back-off rate limiter is supplied, each post first needs a lease
 * from it, and the outcome of the attempt is reported back to the limiter. Without a limiter, the
 * post goes straight out. The shorter overload fills in an identifier generated for the current
 * device.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.RateLimiting;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Obvilix.Core.Common.RateLimiting;
using Obvilix.Core.LicenseActivation.Primitives;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.SystemInformation;

namespace Obvilix.Core.LicenseActivation
{
	/// <summary>
	/// Client Class to request a license activation.
	/// </summary>
	public class ActivationClient
	{
		public ActivationClient(BackOffRateLimiter<ActivationClient>? activationClientRateLimiter = null, ILogger? logger = null, string activationUri = "https://activation.licensing.example")
		{
			// Each instance owns its own HttpClient. A malformed activationUri makes the Uri
			// constructor throw, so construction fails.
			client = new HttpClient();
			client.BaseAddress = new Uri(activationUri);

			this._activationClientRateLimiter = activationClientRateLimiter;
			this._logger = logger;
		}

		private readonly HttpClient client;
		private readonly BackOffRateLimiter<ActivationClient>? _activationClientRateLimiter;
		private readonly ILogger? _logger;

		/// <summary>
		/// Activate a license.
		/// Returns the license manifest sent back by the activation service.
		/// </summary>
		/// <exception cref="HttpRequestException"></exception>
		/// <exception cref="Exception"></exception>
		public async Task<LicenseManifest<ObvilixLicense>> Activate(LicenseManifest<ObvilixLicense> license, DeviceIdentifier device, Guid applicationId,
			int?    deviceCount = null)
		{
			// If the limiter refuses a lease, no request is sent and this input license is what
			// gets returned.
			LicenseManifest<ObvilixLicense> activation = license;

			ActivationRequest request = new ActivationRequest
			{
				DeviceCount = deviceCount,
				DeviceIdentifier = device,
				ApplicationID = applicationId,
				ObvilixLicense = license
			};

			StringContent content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");

			// In this branch, failures are neither logged nor reported to any limiter; exceptions
			// reach the caller as they are.
			if (_activationClientRateLimiter == null)
			{
				_logger?.LogDebug($"ActivateLicense() - Ratelimiter is not registered.");
				HttpResponseMessage response = await client.PostAsync("/activate/ActivateLicense", content);
				// A non-success status throws HttpRequestException before the body is read.
				response.EnsureSuccessStatusCode();

				string responseString = await response.Content.ReadAsStringAsync();
				activation = JsonConvert.DeserializeObject<LicenseManifest<ObvilixLicense>>(responseString);
			}
			else
			{
				try
				{
					RateLimitLease limitLease = await _activationClientRateLimiter.AcquireAsync();
					// A refused lease only logs. Nothing is thrown, and the method falls through
					// to return the input license.
					if (limitLease.IsAcquired)
					{
						_logger?.LogDebug($"ActivateLicense() - Ratelimiter lease acquired.");
						HttpResponseMessage response = await client.PostAsync("/activate/ActivateLicense", content);
						// The result is reported before EnsureSuccessStatusCode, so the limiter
						// also sees error status codes that are about to throw.
						_activationClientRateLimiter.TrackResponse(response.IsSuccessStatusCode);
						response.EnsureSuccessStatusCode();

						string responseString = await response.Content.ReadAsStringAsync();
						activation = JsonConvert.DeserializeObject<LicenseManifest<ObvilixLicense>>(responseString);
					}
					else
					{
						_logger?.LogDebug($"ActivateLicense() - No Ratelimiter lease available.");
					}
				}
				catch (HttpRequestException ex)
				{
					// Exceptions from the post or from the status check are logged, counted as
					// failures, and rethrown. The bare throw keeps the original stack trace.
					_logger?.LogError(ex, $"ActivateLicense() - Activation Server Unreachable.");
					_activationClientRateLimiter.TrackResponse(false);
					throw;
				}
				catch (Exception ex)
				{
					// This covers any other failure in the limiter branch, including lease
					// acquisition and deserialization.
					_logger?.LogError(ex, $"ActivateLicense() - Error hitting Activation URL.");
					_activationClientRateLimiter.TrackResponse(false);
					throw;
				}
			}

			return activation;
		}

		/// <summary>
		/// Activate a license for the current device.
		/// Returns the license manifest sent back by the activation service.
		/// </summary>
		/// <exception cref="HttpRequestException"></exception>
		/// <exception cref="Exception"></exception>
		public async Task<LicenseManifest<ObvilixLicense>> Activate(LicenseManifest<ObvilixLicense> license, Guid applicationId,
			int?                   deviceCount = null)
		{
			// A fresh identifier is generated on every call and passed to the full overload.
			DeviceIdentifier device = DeviceIdentifier.Generate();
			return await Activate(license, device, applicationId, deviceCount);
		}
	}
}
