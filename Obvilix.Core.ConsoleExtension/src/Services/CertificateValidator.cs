/*
 * Decides whether an HTTPS server certificate that failed policy checks should still be accepted.
 * It serves both the HttpClient handler callback and the HttpWebRequest-style callback, and each
 * adapts its arguments to a URI and an X509Certificate2 before handing off to IsValidInternal. Any
 * exception in either callback rejects the certificate. A certificate with no errors passes at
 * once. For chain or name errors, a thumbprint already stored in the writable core settings is
 * accepted; otherwise the user is asked on the UI dispatcher, and a Yes adds the thumbprint to the
 * settings. A static lock runs the lookup, prompt and update for one certificate at a time across
 * all instances.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Obvilix.Core.ConsoleExtension.Services.Settings;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.ConsoleExtension.Services
{
	/// <summary>
	/// Server certificate validation logic. Pops a warning and adds the certificate thumbprint to the trusted certificates in the settings to bypass this in future.
	/// </summary>
	internal class CertificateValidator : ICertificateValidator
	{
		/// <summary>
		/// Its Certificates list holds trusted thumbprints; it is read on every chain or name error
		/// and appended to when the user answers Yes.
		/// </summary>
		private readonly IWritableOptions<CoreSettings> _coreSettings;
		private readonly ILogger<CertificateValidator> _logger;
		/// <summary>
		/// MessageBox.Show is a WPF UI call, so both prompts are marshalled through this
		/// dispatcher.
		/// </summary>
		private readonly IUiDispatcher                 _uiDispatcher;
		/// <summary>
		/// Used only to name the expected server in the name-mismatch prompt.
		/// </summary>
		private readonly IObvilixServerUrlProvider      _urlProvider;
		/// <summary>
		/// Static, so every instance shares it, and a second validation waits while the first one's
		/// prompt is open.
		/// </summary>
		private static readonly object                 _certificateLock = new object();

		public CertificateValidator(
			IWritableOptions<CoreSettings> coreSettings,
			ILogger<CertificateValidator> logger,
			IUiDispatcher uiDispatcher,
			IObvilixServerUrlProvider urlProvider)
		{
			_coreSettings = coreSettings;
			_logger       = logger;
			_uiDispatcher = uiDispatcher;
			_urlProvider  = urlProvider;
		}

		/// <summary>
		/// Certificate validation callback
		/// </summary>
		/// <returns>Ignore certificate error</returns>
		public bool ServerCertificateCustomValidationCallback(
			System.Net.Http.HttpRequestMessage requestMessage,
			X509Certificate2 cert,
			X509Chain chain,
			SslPolicyErrors sslErrors)
		{
			// Throwing out of a TLS callback is avoided: failures from logging, the prompt or the
			// settings update are logged and returned as a rejection.
			try
			{
				using (_logger.BeginScope("ServerCertificateCustomValidationCallback"))
				{
					_logger.LogDebug("Called with policy problem: {sslErrors}", sslErrors);
					_logger.LogDebug("HttpRequestMessage: {requestMessage}", requestMessage);
					// A null request message gives a null URI, which IsValidInternal accepts only
					// when there are no policy errors.
					return IsValidInternal(requestMessage?.RequestUri, cert, chain, sslErrors);
				}
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Failed to validate certificate.");
				return false;
			}
		}

		/// <summary>
		/// Certificate validation callback
		/// </summary>
		/// <returns>Ignore certificate error</returns>
		public bool ServerCertificateValidationCallback(
			object sender,
			X509Certificate certificate,
			X509Chain chain,
			SslPolicyErrors sslPolicyErrors)
		{
			try
			{
				// Only an HttpWebRequest sender supplies a RequestUri; any other sender is
				// rejected, even when sslPolicyErrors is None.
				if (sender is HttpWebRequest request)
				{
					using (_logger.BeginScope("ServerCertificateValidationCallback"))
					{
						_logger.LogDebug("Called with policy problem: {sslPolicyErrors}.", sslPolicyErrors);
						_logger.LogDebug("Sender: {sender}", sender);
						// The base certificate is wrapped so that both callbacks share
						// IsValidInternal; the wrapper is disposed once the decision is returned.
						using (X509Certificate2 certificate2 = new X509Certificate2(certificate))
						{
							return IsValidInternal(request.RequestUri, certificate2, chain, sslPolicyErrors);
						}
					}
				}

				_logger.LogDebug("Sender: {sender} was not a HttpWebRequest.", sender);
				return false;
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Failed to validate certificate.");
				return false;
			}
		}

		/// <summary>
		/// The checks run in a fixed order: no errors accepts; a null URI rejects; a host matching
		/// the suffix rejects; then, under the lock, chain errors, then name mismatch, and anything
		/// else rejects.
		/// </summary>
		private bool IsValidInternal(
			Uri uri,
			X509Certificate2 cert,
			X509Chain chain,
			SslPolicyErrors sslErrors)
		{
			using (_logger.BeginScope("IsValidInternal"))
			{
				_logger.LogDebug("Start");

				//If the cert is valid return true
				if (sslErrors == SslPolicyErrors.None)
				{
					_logger.LogDebug("SSL policy succeeded, returning true");
					return true;
				}

				// This runs after the no-error check, so a valid certificate is accepted even
				// without a URI.
				if (uri == null)
				{
					_logger.LogWarning("A null URI was passed.");
					return false;
				}

				// We need to intercept ralrilor.com - these are MITM requests.
				if (uri.DnsSafeHost.ToLower().EndsWith("ralrilor.com"))
				{
					// The suffix test on the lower-cased DNS-safe host also matches subdomains. It
					// runs before the stored-thumbprint lookup, so these hosts are refused even if
					// their thumbprint was trusted earlier.
					_logger.LogWarning("The URI '{DnsSafeHost}' appears to be MITM for ralrilor.com.", uri.DnsSafeHost);
					return false;
				}

				// The lock is held while the dialog is open, so other validations block until the
				// user answers.
				lock (_certificateLock)
				{
					// Chain errors are tested first. When both the chain and the name flags are
					// set, only this branch runs, and the prompt mentions only the untrusted path.
					if (sslErrors.HasFlag(SslPolicyErrors.RemoteCertificateChainErrors))
					{
						_logger.LogDebug("RemoteCertificateChainErrors");

						// This is an exact string comparison with GetCertHashString; thumbprints
						// added by this class come from the same call, so they match.
						foreach (string certificate in _coreSettings.Value.Certificates)
						{
							if (cert.GetCertHashString() == certificate)
							{
								return true;
							}
						}

						// Only an explicit Yes accepts the certificate. Any other result,
						// including this initial No if the dialog never sets it, rejects it.
						MessageBoxResult messageBoxResult = MessageBoxResult.No;
						_uiDispatcher.Invoke(
							() =>
							{
								messageBoxResult = MessageBox.Show(
									"Certificate with thumbprint " + cert.GetCertHashString() +
									" and subject name " + cert.Subject +
									@" has an untrusted certification path.  Do you want Obvilix to trust this certificate?",
									"Obvilix Certificate Error",
									MessageBoxButton.YesNo,
									MessageBoxImage.Exclamation);
							});

						if (messageBoxResult == MessageBoxResult.Yes)
						{
							string certThumbprint = cert.GetCertHashString();
							_logger.LogDebug("Adding certificate with thumbprint {thumbprint}.", certThumbprint);

							// The thumbprint is appended through the writable options, so once the
							// settings reflect it, the list check above accepts this certificate
							// without asking.
							_coreSettings.Update(opt => { opt.Certificates.Add(certThumbprint); });
							return true;
						}

						return false;
					}

					// Reached only when the chain-error flag is clear.
					if (sslErrors.HasFlag(SslPolicyErrors.RemoteCertificateNameMismatch))
					{
						_logger.LogDebug("RemoteCertificateNameMismatch");

						foreach (string certificate in _coreSettings.Value.Certificates)
						{
							if (cert.GetCertHashString() == certificate)
							{
								return true;
							}
						}

						MessageBoxResult messageBoxResult = MessageBoxResult.No;
						_uiDispatcher.Invoke(
							() =>
							{
								// The prompt shows the configured server URI from the provider,
								// not the URI of the request being validated.
								messageBoxResult = MessageBox.Show(
									"Certificate with thumbprint " + cert.GetCertHashString() +
									" and subject name " + cert.Subject +
									@" does not match the server name " + _urlProvider.GetServerUri() +
									".  Do you want Obvilix to trust this certificate?",
									"Obvilix Certificate Error",
									MessageBoxButton.YesNo,
									MessageBoxImage.Exclamation);
							});

						if (messageBoxResult == MessageBoxResult.Yes)
						{
							string certThumbprint = cert.GetCertHashString();
							_logger.LogDebug("Adding certificate with thumbprint {certThumbprint}.", certThumbprint);

							_coreSettings.Update(opt => { opt.Certificates.Add(certThumbprint); });
							return true;
						}

						return false;
					}

					// With None, chain errors and name mismatch all excluded, the only flag left
					// is RemoteCertificateNotAvailable, and with no certificate there is nothing
					// to trust.
					_logger.LogDebug("RemoteCertificateNotAvailable");
					return false;
				}
			}
		}
	}
}
