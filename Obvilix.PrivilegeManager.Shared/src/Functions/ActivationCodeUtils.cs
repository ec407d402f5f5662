using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Obvilix.PrivilegeManager.Dto.Enums;

namespace Obvilix.PrivilegeManager.Shared.Functions
{
    /// <summary>
    /// An activation code starts with the first 8 characters of the hash made here, which tie it
    /// to one machine, domain, user, validity time and issue hour (UTC). An issued code goes on
    /// with the 12-character key that decrypts the agent's KeyValidaton.
    /// </summary>
    public static class ActivationCodeUtils
    {
        /// <summary>
        /// Upper-case hex SHA-256 of the values; names are compared without regard to case.
        /// </summary>
        public static string GenerateActivationCode(string machineName, string domain, string userName,
            ValidityTimes validityTime, DateTime date)
        {
            var source = string.Join("|", machineName, domain, userName, (int)validityTime, date.Ticks).ToUpperInvariant();
            using (var sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(source)).Select(b => b.ToString("X2")));
            }
        }
    }
}
