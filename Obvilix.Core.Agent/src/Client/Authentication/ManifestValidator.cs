/*
 * Checks a license manifest's signature against the server certificate from the current
 * enrollment. With no enrollment or no certificate, it logs an error and rejects the manifest
 * instead of throwing.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.Agent.Client.Enrollment;
using Obvilix.Core.Licensing.DataStructures;
using System;

namespace Obvilix.Core.Agent.Client.Authentication
{
	internal class ManifestValidator<T> : IManifestValidator<T>
	{
		private IEnrollmentProvider _enrollmentProvider { get; }
		private readonly Microsoft.Extensions.Logging.ILogger<ManifestValidator<T>> _logger = null;
		public ManifestValidator(IEnrollmentProvider enrollmentProvider, Microsoft.Extensions.Logging.ILogger<ManifestValidator<T>> logger)
        {
			_enrollmentProvider = enrollmentProvider;
			_logger = logger;
        }
        public bool Validate(Manifest<T> manifest)
		{
			// The null-conditional operator sends a missing enrollment and a missing server
			// certificate down the same rejection path.
			var serverCertificate = _enrollmentProvider.GetEnrollment()?.ServerCertificate;
			if (serverCertificate == null)
			{
				_logger.LogError("Enrollment did not have a valid server certificate");
				return false;
			}
			// The IsEnabled guard skips exporting and Base64-encoding the certificate when debug
			// logging is off.
			if (_logger.IsEnabled(Microsoft.Extensions.Logging.LogLevel.Debug))
			{
				_logger.LogDebug("Validating manifest with public key {serverCertificate}", Convert.ToBase64String(serverCertificate.Export(System.Security.Cryptography.X509Certificates.X509ContentType.Cert)));
			}

			return manifest.VerifySignature(serverCertificate);
		}
	}
}
