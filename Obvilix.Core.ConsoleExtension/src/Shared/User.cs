using System.Collections.Generic;

namespace Obvilix.Core.ConsoleExtension.Shared
{
    /// <summary>
    /// A user row of a console user menu (SMS_R_User properties): its qualified name (DOMAIN\user) and domain.
    /// </summary>
    public class User
    {
        public string QualifiedUserName { get; private set; }

        public string Domain { get; private set; }

        /// <summary>
        /// Reads UniqueUserName (DOMAIN\user), else WindowsNTDomain and UserName.
        /// </summary>
        public static User GetUser(IDictionary<string, object> parameters)
        {
            parameters.TryGetValue("UniqueUserName", out var unique);
            parameters.TryGetValue("WindowsNTDomain", out var domain);
            parameters.TryGetValue("UserName", out var userName);

            var qualified = unique?.ToString();
            var domainName = domain?.ToString();

            if (string.IsNullOrEmpty(qualified))
                qualified = string.IsNullOrEmpty(domainName) ? userName?.ToString() : $"{domainName}\\{userName}";

            if (string.IsNullOrEmpty(domainName) && qualified?.IndexOf('\\') > 0)
                domainName = qualified.Substring(0, qualified.IndexOf('\\'));

            return new User { QualifiedUserName = qualified, Domain = domainName };
        }
    }
}
