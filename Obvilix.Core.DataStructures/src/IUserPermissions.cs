/*
 * Contract for a user's permission set, implemented through UserPermissionsBase. UserHasPermission
 * answers a plugin-and-role query against Permissions, and Serialize produces the text form.
 */
using System;
using System.Collections.Generic;

namespace Obvilix.Core.DataStructures
{
   public interface IUserPermissions
    {
        bool Role { get; set; }
        string Username { get; set; }
        IList<IUserPermission> Permissions { get; set; }
        DateTime Expiration { get; set; }
        byte[] HashValue { get; set; }
        IntPtr UserHandle { get; set; }

        bool UserHasPermission(string pluginName, string role);
        string Serialize();
    }
}
