/*
 * Wraps a certificate parsed from raw bytes and throws ArgumentException for one that carries a
 * private key, so only a public certificate is held; Export returns it in plain certificate form
 * and Dispose releases it.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace Obvilix.Core.Common
{
    public sealed class ManagementServerEnrollmentCertificate : IDisposable
    {
        public ManagementServerEnrollmentCertificate(byte[] certificateBytes)
        {
            var cert = new X509Certificate2(certificateBytes);
            if(cert.HasPrivateKey)
            {
                throw new ArgumentException("Certificate must not have a private key", nameof(certificateBytes));
            }

            Certificate = cert;
        }

        public X509Certificate2 Certificate { get; }

        public byte[] Export()
        {
            return Certificate.Export(X509ContentType.Cert);
        }

        public void Dispose()
        {
            Certificate?.Dispose();
        }
    }
}
