using System.Security.Cryptography;
using System.Text;

namespace Obvilix.PrivilegeManager.Shared.Functions.Services
{
    public interface IPasswordService
    {
        string GenerateRandomPassword(int length, string randomChars);
    }

    /// <summary>
    /// Draws each character evenly from randomChars (or, when that is empty, from letters, digits
    /// and common symbols) with a cryptographic random source.
    /// </summary>
    public class PasswordService : IPasswordService
    {
        public const string DefaultChars = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789!#$%&*+-=?@_";

        public string GenerateRandomPassword(int length, string randomChars)
        {
            var chars = string.IsNullOrEmpty(randomChars) ? DefaultChars : randomChars;
            var password = new StringBuilder(length);
            var buffer = new byte[4];
            // Values at or above the largest multiple of chars.Length are drawn again, so every
            // character is equally likely.
            var limit = uint.MaxValue - uint.MaxValue % (uint)chars.Length;

            using (var random = RandomNumberGenerator.Create())
            {
                while (password.Length < length)
                {
                    random.GetBytes(buffer);
                    var value = System.BitConverter.ToUInt32(buffer, 0);
                    if (value >= limit)
                    {
                        continue;
                    }

                    password.Append(chars[(int)(value % (uint)chars.Length)]);
                }
            }

            return password.ToString();
        }
    }
}
