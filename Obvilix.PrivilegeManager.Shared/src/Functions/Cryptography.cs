using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Obvilix.PrivilegeManager.Shared.Functions
{
    /// <summary>
    /// AES encryption of text with a key derived from a pass phrase (PBKDF2). The output is base64
    /// of the 16-byte IV followed by the cipher text, so only the pass phrase is needed to decrypt.
    /// Empty arguments take the defaults; Decrypt assumes the default salt, hash, iterations and key
    /// size.
    /// </summary>
    public static class Cryptography
    {
        private const string DefaultPassPhrase = "Obvilix Privilege Manager";
        private const string DefaultSaltValue = "Obvilix.PrivilegeManager.Shared";
        private const string DefaultHashAlgorithm = "SHA256";
        private const int DefaultPasswordIterations = 10000;
        private const int DefaultKeySize = 256;
        private const int IvSize = 16;

        public static string Encrypt(string plainText)
        {
            return Encrypt(plainText, "", "", "", "", 0, 0);
        }

        /// <summary>
        /// initVector, when given, must be 16 characters; when empty a random IV is used.
        /// keySize is in bits (128, 192 or 256).
        /// </summary>
        public static string Encrypt(string plainText, string passPhrase, string saltValue, string hashAlgorithm,
            string initVector, int passwordIterations, int keySize)
        {
            var iv = string.IsNullOrEmpty(initVector) ? NewIv() : Encoding.ASCII.GetBytes(initVector);

            using (var aes = CreateAes(passPhrase, saltValue, hashAlgorithm, passwordIterations, keySize))
            using (var encryptor = aes.CreateEncryptor(aes.Key, iv))
            using (var memory = new MemoryStream())
            {
                memory.Write(iv, 0, iv.Length);
                using (var crypto = new CryptoStream(memory, encryptor, CryptoStreamMode.Write))
                {
                    var plainBytes = Encoding.UTF8.GetBytes(plainText);
                    crypto.Write(plainBytes, 0, plainBytes.Length);
                    crypto.FlushFinalBlock();
                    return Convert.ToBase64String(memory.ToArray());
                }
            }
        }

        public static string Decrypt(string cipherText)
        {
            return Decrypt(cipherText, "");
        }

        /// <summary>
        /// Throws CryptographicException (or FormatException for text that is not base64) when the
        /// pass phrase is wrong or the text is damaged.
        /// </summary>
        public static string Decrypt(string cipherText, string passPhrase)
        {
            var data = Convert.FromBase64String(cipherText);
            if (data.Length < IvSize)
            {
                throw new CryptographicException("Encrypted text is too short.");
            }

            var iv = new byte[IvSize];
            Array.Copy(data, iv, IvSize);

            using (var aes = CreateAes(passPhrase, "", "", 0, 0))
            using (var decryptor = aes.CreateDecryptor(aes.Key, iv))
            {
                var plainBytes = decryptor.TransformFinalBlock(data, IvSize, data.Length - IvSize);
                return new UTF8Encoding(false, true).GetString(plainBytes);
            }
        }

        private static Aes CreateAes(string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, int keySize)
        {
            var salt = Encoding.UTF8.GetBytes(string.IsNullOrEmpty(saltValue) ? DefaultSaltValue : saltValue);
            var hash = new HashAlgorithmName(string.IsNullOrEmpty(hashAlgorithm) ? DefaultHashAlgorithm : hashAlgorithm.ToUpperInvariant());
            var iterations = passwordIterations > 0 ? passwordIterations : DefaultPasswordIterations;
            var bits = keySize > 0 ? keySize : DefaultKeySize;

            using (var derive = new Rfc2898DeriveBytes(string.IsNullOrEmpty(passPhrase) ? DefaultPassPhrase : passPhrase, salt, iterations, hash))
            {
                var aes = Aes.Create();
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.KeySize = bits;
                aes.Key = derive.GetBytes(bits / 8);
                return aes;
            }
        }

        private static byte[] NewIv()
        {
            var iv = new byte[IvSize];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(iv);
            }

            return iv;
        }
    }
}
