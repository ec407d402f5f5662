/*
 * Logs server certificate validation results for an HTTP request and returns whether validation
 * passed. A clean result is logged at trace level and accepted; any policy error logs the
 * certificate's subject, issuer, thumbprint, validity dates and chain status at error level and
 * rejects the certificate. Every certificate and chain read is wrapped so an exception becomes a
 * placeholder in the log instead of escaping the callback.
 */
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;

namespace Obvilix.Core.Common.Networking.Tls;

public static class TlsDiagnostics
{
    public static bool LogAndValidate(
        HttpRequestMessage request,
        X509Certificate2 certificate,
        X509Chain chain,
        SslPolicyErrors errors,
        ILogger logger
    )
    {
        // Only the complete absence of policy errors counts as valid; any error flag rejects the
        // certificate.
        if (errors == SslPolicyErrors.None)
        {
            logger.LogTrace("TLS OK for {Uri}", request?.RequestUri);

            return true;
        }

        // Blank values are logged as "(empty)" and failing reads as the exception type name.
        string Safe(Func<string> getter)
        {
            try
            {
                var val = getter();
                return string.IsNullOrWhiteSpace(val) ? "(empty)" : val;
            }
            catch (Exception ex)
            {
                return $"(unavailable: {ex.GetType().Name})";
            }
        }

        // Dates are converted to UTC and written in the sortable universal "u" format.
        string SafeDate(Func<DateTime> getter)
        {
            try
            {
                var dt = getter().ToUniversalTime();
                return dt.ToString("u");
            }
            catch (Exception ex)
            {
                return $"(unavailable: {ex.GetType().Name})";
            }
        }

        var subject = Safe(() => certificate.Subject);
        var issuer = Safe(() => certificate.Issuer);
        var thumbprint = Safe(() => certificate.Thumbprint);
        var notBefore = SafeDate(() => certificate.NotBefore);
        var notAfter = SafeDate(() => certificate.NotAfter);

        string chainStatus;
        try
        {
            // Each chain element is written as status name and trimmed detail, joined by
            // semicolons; a null or empty chain gives "(none)".
            chainStatus = chain?.ChainStatus is { Length: > 0 }
                ? string.Join(
                    "; ",
                    chain.ChainStatus.Select(s => $"{s.Status}:{(s.StatusInformation ?? string.Empty).Trim()}")
                )
                : "(none)";
        }
        catch (Exception ex)
        {
            chainStatus = $"(unavailable: {ex.GetType().Name})";
        }

        // Uses message template placeholders, so the values are passed as structured log
        // properties.
        logger.LogError(
            "TLS certificate validation failed." 
            + @"
                  RequestUri: {Uri}
                  SslPolicyErrors: {Errors}
                  Cert Subject: {Subject}
                  Cert Issuer: {Issuer}
                  Thumbprint: {Thumbprint}
                  NotBefore (UTC): {NotBefore}
                  NotAfter  (UTC): {NotAfter}
                  ChainStatus: {ChainStatus}",
            request?.RequestUri, errors, subject, issuer, thumbprint, notBefore, notAfter, chainStatus
        );

        return false;
    }
}
