using System.Collections.Generic;
using MelvoTro.root.sms.site;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.User.Tools
{
    /// <summary>
    /// Reads the user of a console user row (SMS_R_User properties).
    /// </summary>
    public static class UserTools
    {
        /// <summary>
        /// The user from the row's own properties: UserName and WindowsNTDomain, else UniqueUserName (DOMAIN\user).
        /// </summary>
        public static ActionScripts.User.User GetUser(IDictionary<string, object> parameters)
        {
            parameters.TryGetValue("UserName", out var userName);
            parameters.TryGetValue("WindowsNTDomain", out var domain);
            parameters.TryGetValue("UniqueUserName", out var uniqueUserName);

            return Create(userName?.ToString(), domain?.ToString(), uniqueUserName?.ToString());
        }

        /// <summary>
        /// The user with this ResourceID, read from SMS_R_User on the site's SMS Provider.
        /// </summary>
        public static ActionScripts.User.User GetUser(string resourceId, string siteCode, string siteServer)
        {
            var escapedResourceId = resourceId.Replace("\\", "\\\\").Replace("'", "\\'");
            var users = SMS_R_User.GetInstances(siteCode, siteServer, "ResourceID='" + escapedResourceId + "'");
            var user = users[0];

            return Create(user.UserName, user.WindowsNTDomain, user.UniqueUserName);
        }

        private static ActionScripts.User.User Create(string userName, string domain, string uniqueUserName)
        {
            if (!string.IsNullOrEmpty(uniqueUserName) && uniqueUserName.IndexOf('\\') > 0)
            {
                var separator = uniqueUserName.IndexOf('\\');
                if (string.IsNullOrEmpty(domain))
                    domain = uniqueUserName.Substring(0, separator);
                if (string.IsNullOrEmpty(userName))
                    userName = uniqueUserName.Substring(separator + 1);
            }

            return new ActionScripts.User.User { Username = userName, Domain = domain };
        }
    }
}
