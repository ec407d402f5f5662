using System.Security.Cryptography;
using System.Text;

namespace Obvilix.Core.Cryptography
{
    /// <summary>
    /// Random strings from a cryptographic generator, e.g. throw-away passwords.
    /// </summary>
    public static class RandomStringGenerator
    {
        private const string AlphaNumeric = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

        /// <summary>
        /// <paramref name="length"/> characters drawn evenly from A-Z, a-z and 0-9.
        /// </summary>
        public static string RandomAlphaNumericString(int length)
        {
            var result = new StringBuilder(length);
            var buffer = new byte[1];
            using (var random = RandomNumberGenerator.Create())
            {
                while (result.Length < length)
                {
                    random.GetBytes(buffer);
                    // 248 is the largest multiple of 62 below 256: rejecting the rest keeps every character equally likely.
                    if (buffer[0] < 248)
                    {
                        result.Append(AlphaNumeric[buffer[0] % AlphaNumeric.Length]);
                    }
                }
            }

            return result.ToString();
        }
    }
}
