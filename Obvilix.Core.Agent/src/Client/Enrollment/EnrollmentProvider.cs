/*
 * Tracks the agent's enrollment, keeping one stored record in the database and a copy in an
 * in-memory cache. GetEnrollment reads the cache and, on a miss, loads the first stored row,
 * pairing its server certificate and URI with the configured agent certificate. EnrollAndVerify
 * enrolls over HTTP only when the agent is not already enrolled to the configured management
 * server. After a successful enrollment it writes both the database and the cache. Read paths log
 * and swallow errors, returning null or false.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Agent.Domain;
using Obvilix.Core.Agent.DependencyInjection;
using Obvilix.Core.Agent.Models;
using Serilog;
using System;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Threading.Tasks;

namespace Obvilix.Core.Agent.Client.Enrollment
{
	internal class EnrollmentProvider : IEnrollmentProvider
    {
		private readonly EnrollmentDbContext _context;
		private readonly AgentConnectionOptions _options;
		private readonly IEnrollmentCache _cache;
		private readonly ILogger<EnrollmentProvider> _logger;
		private readonly RmsEnrollmentClient _client;
		protected virtual string DeviceName => System.Environment.MachineName;
		/// <summary>
		/// Five-minute retry interval exposed through WaitForTryEnrollAgainTime; nothing in this
		/// class changes it.
		/// </summary>
		private TimeSpan _waitForTryEnrollAgainTime = TimeSpan.FromMinutes(5);
        public EnrollmentProvider(RmsEnrollmentClient client,
			EnrollmentDbContext context, 
			AgentConnectionOptions options,
			IEnrollmentCache cache,
			ILogger<EnrollmentProvider> logger)
        {
			_client = client;
			_context = context;
			_options = options;
			_cache = cache;
			_logger = logger;
        }
		public TimeSpan WaitForTryEnrollAgainTime => _waitForTryEnrollAgainTime;
		/// <summary>
		/// Returns null when neither the cache nor the database has an enrollment, or when loading
		/// fails.
		/// </summary>
		public AgentEnrollment GetEnrollment()
		{
			var options = _cache.Get();
			if(options == null)
			{
				this.PopulateCache();
				options = _cache.Get();
			}
			return options;
		}
		private void PopulateCache()
		{
			try
			{
				// Only the first row is used; SaveEnrollment updates this same row rather than
				// adding another.
				var storedEnrollment = _context.Enrollment.FirstOrDefault();
				if (storedEnrollment == null)
				{
					return;
				}
				// The agent certificate comes from options, not the database; only the server
				// certificate and URI are stored.
				var enrollment = new AgentEnrollment(new X509Certificate2(storedEnrollment.ServerCertificate), 
					storedEnrollment.ServerUri, 
					_options.AgentEnrollmentCertificate);
				_cache.Set(enrollment);
			}
			catch (Exception ex)
			{
				_logger.LogError($"Error populating enrollment cache {ex}");
			}
		}
		public bool IsEnrolled(string serverUri)
		{
			var options = _cache.Get();
			if (options != null)
			{
				return options.ServerUri.Equals(serverUri, StringComparison.OrdinalIgnoreCase);
			}
			try
			{
				var enrollmentModel = _context.Enrollment.FirstOrDefault();
				// A row missing either the URI or the certificate counts as not enrolled.
				if(enrollmentModel?.ServerUri == null || enrollmentModel?.ServerCertificate == null)
				{
					return false;
				}
				return enrollmentModel.ServerUri.Equals(serverUri, StringComparison.OrdinalIgnoreCase);
			}
			catch (Exception ex)
			{
				_logger.LogError($"Error checking enrollment {ex}");
				return false;
			}
		}

		/// <summary>
		/// Applies the same checks as the overload above but does not compare the server URI.
		/// </summary>
		public bool IsEnrolled()
		{
			var options = _cache.Get();
			if (options != null)
			{
				return true;
			}
			try
			{
				var enrollmentModel = _context.Enrollment.FirstOrDefault();
				if (enrollmentModel?.ServerUri == null || enrollmentModel?.ServerCertificate == null)
				{
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				_logger.LogError($"Error checking enrollment {ex}");
				return false;
			}
		}

		/// <summary>
		/// Clears the cache after saving, so the next GetEnrollment reloads from the now-empty
		/// table and returns null.
		/// </summary>
		public void DeleteAllEnrollments()
		{
			var enrollment = _context.Enrollment;
			_context.RemoveRange(enrollment);
			_context.SaveChanges();
			_cache.Set(null);
		}
		/// <summary>
		/// Stores only the server certificate bytes and the URI. The caller must update the cache
		/// separately, as EnrollAndVerify does.
		/// </summary>
		public void SaveEnrollment(AgentEnrollment enrollment)
		{
			var enrollmentModel = _context.Enrollment.FirstOrDefault();
			if(enrollmentModel != null)
			{
				enrollmentModel.ServerCertificate = enrollment.ServerCertificate.RawData;
				enrollmentModel.ServerUri = enrollment.ServerUri;
				_context.SaveChanges();
				return;
			}
			enrollmentModel = new EnrollmentModel
			{
				ServerCertificate = enrollment.ServerCertificate.RawData,
				ServerUri = enrollment.ServerUri,
			};
			_context.Enrollment.Add(enrollmentModel);
			_context.SaveChanges();
		}

		/// <summary>
		/// The agent is standalone when either the gateway URI or the management server URI is null
		/// or empty.
		/// </summary>
		public bool IsStandalone()
		{
			var isStandalone = string.IsNullOrEmpty(_options.AgentGatewayUri)
				|| string.IsNullOrEmpty(_options.ManagementServerUri);
			if (isStandalone)
			{
				_logger.LogInformation("Start(): Standalone mode.");
			}
			return isStandalone;
		}

		/// <summary>
		/// Returns true when the agent is already enrolled to the configured management server or a
		/// new enrollment succeeds. Returns false on a null response or any exception.
		/// </summary>
		public async Task<bool> EnrollAndVerify()
		{
			try
			{
				_logger.LogInformation("Start(): Attempting to enroll.");
				var isEnrolled = this.IsEnrolled(_options.ManagementServerUri);
				if (!isEnrolled)
				{
					// The request carries the enrollment certificate's thumbprint, so
					// AgentEnrollmentCertificate must be set in options.
					var response = await _client.Enroll(new ManagementServer.Dto.Agent.AgentEnrollmentRequest
					{
						ComputerName = DeviceName,
						CertificateThumbprint = this._options.AgentEnrollmentCertificate.Thumbprint,
						Date = DateTime.UtcNow
					});
					if (response != null)
					{
						_logger.LogInformation("Start(): Successfully enrolled.");
						// The database and the cache are both updated with the new enrollment.
						var newEnrollment = new AgentEnrollment(new X509Certificate2(response.ServerEnrollmentCertificate),
							_options.ManagementServerUri,
							_options.AgentEnrollmentCertificate);
						this.SaveEnrollment(newEnrollment);
						_cache.Set(newEnrollment);
					}
					else
					{
						_logger.LogWarning("Start(): Failed to enroll.");
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Start(): Failed to enroll:");
				return false;
			}
			return true;
		}
    }
}
