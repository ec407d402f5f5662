using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Obvilix.Core.Licensing.DataStructures
{
    /// <summary>
    /// Reads a PEM "PUBLIC KEY" (X.509 SubjectPublicKeyInfo holding an RSA key) into an RSA object;
    /// .NET Framework has no reader for it.
    /// </summary>
    internal static class PublicKeyPem
    {
        private const string RsaEncryptionOid = "1.2.840.113549.1.1.1";

        public static RSA ToRsa(string pem)
        {
            var body = new StringBuilder();
            foreach (var line in pem.Split('\n'))
            {
                var trimmed = line.Trim();
                if (trimmed.Length == 0 || trimmed.StartsWith("-----"))
                    continue;
                body.Append(trimmed);
            }
            var der = Convert.FromBase64String(body.ToString());

            var reader = new DerReader(der);
            var spki = reader.ReadSequence();
            var algorithm = spki.ReadSequence();
            if (algorithm.ReadOid() != RsaEncryptionOid)
                throw new CryptographicException("The public key is not an RSA key.");
            var rsaKey = new DerReader(spki.ReadBitString()).ReadSequence();
            var parameters = new RSAParameters
            {
                Modulus = TrimLeadingZero(rsaKey.ReadInteger()),
                Exponent = TrimLeadingZero(rsaKey.ReadInteger()),
            };

            var rsa = RSA.Create();
            rsa.ImportParameters(parameters);
            return rsa;
        }

        private static byte[] TrimLeadingZero(byte[] value)
        {
            if (value.Length > 1 && value[0] == 0)
            {
                var trimmed = new byte[value.Length - 1];
                Buffer.BlockCopy(value, 1, trimmed, 0, trimmed.Length);
                return trimmed;
            }
            return value;
        }

        private sealed class DerReader
        {
            private readonly byte[] _data;
            private int _position;
            private readonly int _end;

            public DerReader(byte[] data) : this(data, 0, data.Length) { }

            private DerReader(byte[] data, int start, int end)
            {
                _data = data;
                _position = start;
                _end = end;
            }

            public DerReader ReadSequence()
            {
                var length = ReadHeader(0x30);
                var inner = new DerReader(_data, _position, _position + length);
                _position += length;
                return inner;
            }

            public string ReadOid()
            {
                var bytes = ReadContent(0x06);
                var oid = new StringBuilder();
                oid.Append(bytes[0] / 40).Append('.').Append(bytes[0] % 40);
                long value = 0;
                for (int i = 1; i < bytes.Length; i++)
                {
                    value = (value << 7) | (bytes[i] & 0x7fL);
                    if ((bytes[i] & 0x80) == 0)
                    {
                        oid.Append('.').Append(value);
                        value = 0;
                    }
                }
                return oid.ToString();
            }

            public byte[] ReadBitString()
            {
                var bytes = ReadContent(0x03);
                if (bytes.Length == 0 || bytes[0] != 0)
                    throw new CryptographicException("Unexpected bit string in the public key.");
                var key = new byte[bytes.Length - 1];
                Buffer.BlockCopy(bytes, 1, key, 0, key.Length);
                return key;
            }

            public byte[] ReadInteger()
            {
                return ReadContent(0x02);
            }

            private byte[] ReadContent(byte tag)
            {
                var length = ReadHeader(tag);
                var content = new byte[length];
                Buffer.BlockCopy(_data, _position, content, 0, length);
                _position += length;
                return content;
            }

            private int ReadHeader(byte tag)
            {
                if (_position >= _end || _data[_position] != tag)
                    throw new CryptographicException("Unexpected data in the public key.");
                _position++;
                int length = ReadByte();
                if ((length & 0x80) != 0)
                {
                    int count = length & 0x7f;
                    if (count < 1 || count > 4)
                        throw new CryptographicException("Unexpected length in the public key.");
                    length = 0;
                    for (int i = 0; i < count; i++)
                        length = (length << 8) | ReadByte();
                }
                if (length < 0 || _position + length > _end)
                    throw new CryptographicException("Truncated public key.");
                return length;
            }

            private int ReadByte()
            {
                if (_position >= _end)
                    throw new CryptographicException("Truncated public key.");
                return _data[_position++];
            }
        }
    }
}
