/*
 * Immutable record of an agent enrollment: the server's certificate and address plus the client
 * certificate the agent presents. The constructor requires the server certificate to lack a
 * private key and the client certificate to have one, and both checks run before any property is
 * assigned.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace Obvilix.Core.Agent.Domain
{
    internal class AgentEnrollment
    {
        public AgentEnrollment(X509Certificate2 serverCertificate, string serverUri, X509Certificate2 clientCertificate)
        {
            // A null server certificate passes this check; only one carrying a private key is
            // refused.
            if (serverCertificate != null && serverCertificate.HasPrivateKey)
            {
                throw new ArgumentException("Server certificate must not have a private key", nameof(serverCertificate));
            }

            // A null client certificate fails on this HasPrivateKey access, before any property is
            // set.
            if (!clientCertificate.HasPrivateKey)
            {
                throw new ArgumentException("Client certificate must have a private key", nameof(clientCertificate));
            }
            
            ServerCertificate = serverCertificate;
            ServerUri = serverUri;
            ClientCertificate = clientCertificate;
        }
        
        public X509Certificate2 ServerCertificate { get; }

        public X509Certificate2 ClientCertificate { get; }

        public string ServerUri { get; }
    }
}
