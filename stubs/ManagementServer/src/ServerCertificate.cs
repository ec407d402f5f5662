// Stand-in for the management server / agent gateway (not rebuilt: it is a server that commands other machines).
// This file makes the server's enrolment certificate, which the server hands to each agent at enrolment (the agent
// keeps it to check what the server signs). CertificateRequest is missing under Mono, so the self-signed X.509 v1
// certificate is DER-encoded here by hand and signed with RSA/SHA-256, which both .NET Framework and Mono have.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Obvilix.Stubs.ManagementServer
{
    internal static class ServerCertificate
    {
        private static readonly byte[] Sha256WithRsa = { 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x0B };
        private static readonly byte[] RsaEncryption = { 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01 };
        private static readonly byte[] CommonName = { 0x06, 0x03, 0x55, 0x04, 0x03 };
        private static readonly byte[] Null = { 0x05, 0x00 };

        /// <summary>
        /// Loads the certificate kept in the data directory, or makes a new one and keeps it with its private key, so
        /// the server keeps one identity across restarts on the same data (agents keep the certificate they enrolled
        /// with).
        /// </summary>
        public static X509Certificate2 LoadOrCreate(string directory)
        {
            var cerPath = Path.Combine(directory, "server-certificate.cer");
            var keyPath = Path.Combine(directory, "server-key.xml");
            if (File.Exists(cerPath) && File.Exists(keyPath))
            {
                return new X509Certificate2(File.ReadAllBytes(cerPath));
            }

            var key = new RSACryptoServiceProvider(2048);
            var der = Create("Obvilix Management Server " + Environment.MachineName, key);
            File.WriteAllText(keyPath, key.ToXmlString(true));
            File.WriteAllBytes(cerPath, der);
            return new X509Certificate2(der);
        }

        private static byte[] Create(string subject, RSA key)
        {
            var p = key.ExportParameters(false);
            var algorithm = Sequence(Sha256WithRsa, Null);
            var name = Sequence(Tlv(0x31, Sequence(CommonName, Tlv(0x0C, Encoding.UTF8.GetBytes(subject)))));
            var serial = new byte[16];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(serial);
            var now = DateTime.UtcNow;
            var tbs = Sequence(
                Integer(serial),
                algorithm,
                name,
                Sequence(Time(now.AddDays(-1)), Time(now.AddYears(10))),
                name,
                Sequence(Sequence(RsaEncryption, Null), BitString(Sequence(Integer(p.Modulus), Integer(p.Exponent)))));
            var signature = key.SignData(tbs, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return Sequence(tbs, algorithm, BitString(signature));
        }

        private static byte[] Time(DateTime utc) => Tlv(0x17, Encoding.ASCII.GetBytes(utc.ToString("yyMMddHHmmss") + "Z"));

        private static byte[] BitString(byte[] bits)
        {
            var content = new byte[bits.Length + 1];
            Buffer.BlockCopy(bits, 0, content, 1, bits.Length);
            return Tlv(0x03, content);
        }

        private static byte[] Integer(byte[] unsignedBigEndian)
        {
            var start = 0;
            while (start < unsignedBigEndian.Length - 1 && unsignedBigEndian[start] == 0) start++;
            var pad = (unsignedBigEndian[start] & 0x80) != 0 ? 1 : 0;
            var content = new byte[unsignedBigEndian.Length - start + pad];
            Buffer.BlockCopy(unsignedBigEndian, start, content, pad, unsignedBigEndian.Length - start);
            return Tlv(0x02, content);
        }

        private static byte[] Sequence(params byte[][] items)
        {
            var content = new List<byte>();
            foreach (var item in items) content.AddRange(item);
            return Tlv(0x30, content.ToArray());
        }

        private static byte[] Tlv(byte tag, byte[] content)
        {
            var result = new List<byte> { tag };
            if (content.Length < 0x80)
            {
                result.Add((byte)content.Length);
            }
            else
            {
                var length = new List<byte>();
                for (var n = content.Length; n > 0; n >>= 8) length.Insert(0, (byte)n);
                result.Add((byte)(0x80 | length.Count));
                result.AddRange(length);
            }
            result.AddRange(content);
            return result.ToArray();
        }
    }
}
