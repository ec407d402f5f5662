/*
 * Value-equal pair of login name and SID string, usable as a dictionary key or set entry.
 */
using System;

namespace Obvilix.PrivilegeManager.Dto
{
    public class UserAccount : IEquatable<UserAccount>
    {
        public UserAccount(string loginName, string sid)
        {
            LoginName = loginName;
            Sid = sid;
        }

        public string LoginName { get; set; }
        public string Sid { get; set; }

        /// <summary>
        /// Hashes the same two fields that Equals compares, so equal accounts hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return (LoginName, Sid).GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            // Objects of another type return false. A derived UserAccount still passes this test.
            if (!(obj is UserAccount userAccount)) return false;
            if (ReferenceEquals(this, obj)) return true;
            return Equals(userAccount);
        }

        public virtual bool Equals(UserAccount other)
        {
            if (ReferenceEquals(other, null)) return false;
            // The string == comparison is ordinal and case-sensitive: "Adm" and "adm" differ, and
            // two null SIDs match.
            return other.LoginName == LoginName && other.Sid == Sid;
        }

   }
}
