using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Obvilix.Core.Cryptography
{
    /// <summary>
    /// AES (CBC, PKCS7) encryption of strings with a caller-supplied key and IV; the models keep
    /// passwords as the encrypted bytes.
    /// </summary>
    public static class AES
    {
        public static byte[] Encrypt(string plainText, byte[] key, byte[] iv)
        {
            using (var aes = Aes.Create())
            using (var encryptor = aes.CreateEncryptor(key, iv))
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                {
                    var bytes = Encoding.UTF8.GetBytes(plainText);
                    cs.Write(bytes, 0, bytes.Length);
                }

                return ms.ToArray();
            }
        }

        public static string DecryptString(byte[] cipherText, byte[] key, byte[] iv)
        {
            using (var aes = Aes.Create())
            using (var decryptor = aes.CreateDecryptor(key, iv))
            using (var ms = new MemoryStream(cipherText))
            using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
            using (var reader = new StreamReader(cs, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
