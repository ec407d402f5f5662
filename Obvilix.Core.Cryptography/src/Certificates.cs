using System;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Obvilix.Core.Cryptography
{
    /// <summary>
    /// Self-signed certificates, such as the agent's enrolment certificate (Obvilix.Core.Agent).
    /// </summary>
    public static class Certificates
    {
        private static readonly byte[] Sha256WithRsaEncryption = { 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x0B };
        private static readonly byte[] RsaEncryption = { 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01 };

        /// <summary>
        /// Makes a self-signed RSA 2048 / SHA-256 certificate "CN={name}" valid for ten years, with its private key.
        /// The key travels through a PFX protected by <paramref name="password"/> so it comes back exportable and
        /// persisted, ready for X509Store.Add. The DER is built here because Mono has no CertificateRequest.
        /// </summary>
        public static X509Certificate2 GenerateCertificate(string name, string password)
        {
            using (var rsa = RSA.Create())
            {
                rsa.KeySize = 2048;
                var parameters = rsa.ExportParameters(false);
                var now = DateTime.UtcNow;
                var serial = new byte[16];
                using (var random = RandomNumberGenerator.Create())
                {
                    random.GetBytes(serial);
                }

                serial[0] &= 0x7F; // positive INTEGER
                var subject = new X500DistinguishedName("CN=" + name).RawData;
                var signatureAlgorithm = Sequence(Tlv(0x06, Sha256WithRsaEncryption), Tlv(0x05, new byte[0]));

                var tbs = Sequence(
                    Tlv(0x02, serial),
                    signatureAlgorithm,
                    subject,
                    Sequence(Time(now.AddDays(-1)), Time(now.AddYears(10))),
                    subject,
                    Sequence(
                        Sequence(Tlv(0x06, RsaEncryption), Tlv(0x05, new byte[0])),
                        BitString(Sequence(Integer(parameters.Modulus), Integer(parameters.Exponent)))));

                var signature = rsa.SignData(tbs, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                var der = Sequence(tbs, signatureAlgorithm, BitString(signature));

                using (var certificate = new X509Certificate2(der))
                using (var withKey = certificate.CopyWithPrivateKey(rsa))
                {
                    var pfx = withKey.Export(X509ContentType.Pfx, password);
                    return new X509Certificate2(pfx, password, X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
                }
            }
        }

        private static byte[] Time(DateTime value)
        {
            // RFC 5280: UTCTime until 2049, GeneralizedTime from 2050.
            return value.Year < 2050
                ? Tlv(0x17, Encoding.ASCII.GetBytes(value.ToString("yyMMddHHmmss", CultureInfo.InvariantCulture) + "Z"))
                : Tlv(0x18, Encoding.ASCII.GetBytes(value.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + "Z"));
        }

        private static byte[] Integer(byte[] unsignedBigEndian)
        {
            var start = 0;
            while (start < unsignedBigEndian.Length - 1 && unsignedBigEndian[start] == 0)
            {
                start++;
            }

            var needsPad = (unsignedBigEndian[start] & 0x80) != 0;
            var content = new byte[unsignedBigEndian.Length - start + (needsPad ? 1 : 0)];
            Buffer.BlockCopy(unsignedBigEndian, start, content, needsPad ? 1 : 0, unsignedBigEndian.Length - start);
            return Tlv(0x02, content);
        }

        private static byte[] BitString(byte[] content)
        {
            var value = new byte[content.Length + 1]; // first byte: no unused bits
            Buffer.BlockCopy(content, 0, value, 1, content.Length);
            return Tlv(0x03, value);
        }

        private static byte[] Sequence(params byte[][] items)
        {
            using (var stream = new MemoryStream())
            {
                foreach (var item in items)
                {
                    stream.Write(item, 0, item.Length);
                }

                return Tlv(0x30, stream.ToArray());
            }
        }

        private static byte[] Tlv(byte tag, byte[] content)
        {
            using (var stream = new MemoryStream())
            {
                stream.WriteByte(tag);
                if (content.Length < 0x80)
                {
                    stream.WriteByte((byte)content.Length);
                }
                else
                {
                    var length = new BigInteger(content.Length).ToByteArray(); // little endian, may end with a 0 sign byte
                    var count = length.Length;
                    while (count > 1 && length[count - 1] == 0)
                    {
                        count--;
                    }

                    stream.WriteByte((byte)(0x80 | count));
                    for (var i = count - 1; i >= 0; i--)
                    {
                        stream.WriteByte(length[i]);
                    }
                }

                stream.Write(content, 0, content.Length);
                return stream.ToArray();
            }
        }
    }
}
