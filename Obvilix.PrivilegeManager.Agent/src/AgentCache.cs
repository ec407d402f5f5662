/*
 * Holds the list of managed users and their activation codes, storing each code as the lowercase
 * hex SHA-256 hash of the lowercased code. Lookups hash the supplied code and match either the
 * stored hash or the raw code. AddOrUpdateManagedUser uses that lookup to decide between appending
 * an entry and rewriting an existing one with the hash. Expiry is kept as DateTime ticks, so
 * ClearExpiredUsers compares plain numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Obvilix.PrivilegeManager.Agent
{
    /// <summary>
    ///     All managed users
    /// </summary>
    public class AgentCache
    {
        public AgentCache()
        {
        }

        public AgentCache(params AgentCacheUser[] users)
        {
            ManagedUsers.AddRange(users);
        }

        public List<AgentCacheUser> ManagedUsers { get; set; } = new List<AgentCacheUser>();

        public static string CalculateHash(string activationCode)
        {
            using (var sha256Hash = new SHA256Managed())
            {
                // Lowercasing first makes the hash case-insensitive: 'AbC' and 'abc' give the same
                // 64-character hex string.
                activationCode = activationCode.ToLower();
                return string.Concat(sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(activationCode)).Select(b => b.ToString("x2")));
            }
        }

        public AgentCacheUser FindEntry(string activationCode)
        {
            var hashedValue = CalculateHash(activationCode);
            return ManagedUsers.Find(u => string.Equals(u.Code, hashedValue, StringComparison.OrdinalIgnoreCase) ||
                                          // Keep compare with activation code also if we already stored it from previous versions 
                                          string.Equals(u.Code, activationCode, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// On a match the name is left unchanged and only code, expiry and type are replaced, which
        /// also turns a raw stored code into its hash.
        /// </summary>
        public void AddOrUpdateManagedUser(string username, string activationCode, DateTime expire, AgentCacheUserType type)
        {
            var existing = FindEntry(activationCode);
            if (existing == null)
            {
                AddManagedUser(username, activationCode, expire, type);
            }
            else
            {
                existing.Code = CalculateHash(activationCode);
                existing.Expires = expire.Ticks;
                existing.Type = type;
            }
        }

        public void AddManagedUser(string username, string activationCode, long expireTicks, AgentCacheUserType type)
        {
            ManagedUsers.Add(new AgentCacheUser
            {
                Name = username, Code = CalculateHash(activationCode), Expires = expireTicks, Type = type
            });
        }

        public void AddManagedUser(string username, string activationCode, DateTime expire, AgentCacheUserType type)
        {
            AddManagedUser(username, activationCode, expire.Ticks, type);
        }

        public void ClearExpiredUsers(DateTime expire)
        {
            // An entry whose Expires equals the cutoff's ticks is kept; only strictly earlier ones
            // are removed.
            ManagedUsers.RemoveAll(i => i.Expires < expire.Ticks);
        }
    }

    public class AgentCacheUser
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public long Expires { get; set; }
        public AgentCacheUserType Type { get; set; }
    }
}
