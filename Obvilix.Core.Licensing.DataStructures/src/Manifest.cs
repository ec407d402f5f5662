using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Newtonsoft.Json;

namespace Obvilix.Core.Licensing.DataStructures
{
    /// <summary>
    /// A signed manifest (Obvilix.Core.Common.Manifest) that can check its own signature.
    /// </summary>
    /// <remarks>
    /// The signature is RSA PKCS#1 v1.5 over SHA-256 of GetSignedContent(): the UTF-8 bytes of the
    /// signed fields serialised by Newtonsoft.Json without indentation, dates in UTC ISO form.
    /// A signer builds the same bytes with GetSignedContent() and signs them with its private key.
    /// </remarks>
    [DataContract]
    public class Manifest<T> : Obvilix.Core.Common.Manifest<T>
    {
        private static readonly JsonSerializerSettings SigningSettings = new JsonSerializerSettings
        {
            Formatting = Formatting.None,
            DateFormatHandling = DateFormatHandling.IsoDateFormat,
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
        };

        /// <summary>
        /// The fields the signature covers, in a fixed order.
        /// </summary>
        protected virtual object GetSignedFields()
        {
            return new { Id, Created, SerializedVersion, Data };
        }

        /// <summary>
        /// The bytes the signature covers.
        /// </summary>
        public byte[] GetSignedContent()
        {
            return Serialize(GetSignedFields());
        }

        /// <summary>
        /// True when Signature is the signature of this manifest by the certificate's RSA key.
        /// </summary>
        public bool VerifySignature(X509Certificate2 certificate)
        {
            if (certificate == null)
                return false;
            try
            {
                using (RSA rsa = certificate.GetRSAPublicKey())
                {
                    return Verify(rsa, GetSignedContent(), Signature);
                }
            }
            catch (CryptographicException)
            {
                return false;
            }
        }

        internal static byte[] Serialize(object value)
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value, SigningSettings));
        }

        internal static bool Verify(RSA rsa, byte[] content, byte[] signature)
        {
            if (rsa == null || signature == null || signature.Length == 0)
                return false;
            return rsa.VerifyData(content, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }

        internal static bool Verify(string publicKeyPem, byte[] content, byte[] signature)
        {
            if (string.IsNullOrWhiteSpace(publicKeyPem) || signature == null || signature.Length == 0)
                return false;
            try
            {
                using (RSA rsa = PublicKeyPem.ToRsa(publicKeyPem))
                {
                    return Verify(rsa, content, signature);
                }
            }
            catch (Exception ex) when (ex is CryptographicException || ex is FormatException)
            {
                return false;
            }
        }
    }
}
