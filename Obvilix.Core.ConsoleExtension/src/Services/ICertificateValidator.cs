using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Obvilix.Core.ConsoleExtension.Services
{
    /// <summary>
    /// Certificate validation callbacks for connections to the management server.
    /// </summary>
    public interface ICertificateValidator
    {
        bool ServerCertificateCustomValidationCallback(HttpRequestMessage requestMessage, X509Certificate2 cert, X509Chain chain, SslPolicyErrors sslErrors);

        bool ServerCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors);
    }
}
