/*
 * Concrete permission set that keeps the plugin-and-role grants inherited from UserPermissionsBase
 * and answers whether a matching, authorized grant is present. The KnownType entry lets the data
 * contract serializer write and read UserPermission items held behind the IUserPermission list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.DataStructures
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Mobile_Tools_Enterprise___Server")]
    [KnownType(typeof(UserPermission))]
    public class UserPermissions : UserPermissionsBase
    {
        /// <summary>
        /// Starts with an empty grant list and a new four-byte HashValue array; Username and
        /// Expiration stay at their defaults.
        /// </summary>
        public UserPermissions()
        {
            Role = false;
            Permissions = new List<IUserPermission>();
            HashValue = new byte[4];
        }


        /// <summary>
        /// Copies the list but not its contents: each IUserPermission object and the HashValue
        /// array are shared with perm. A null perm or a null perm.Permissions throws.
        /// </summary>
        public UserPermissions(IUserPermissions perm)
        {

            this.Role = perm.Role;
            this.Username = perm.Username;
            this.Permissions = new List<IUserPermission>();
            foreach (var item in perm.Permissions)
            {
                this.Permissions.Add(item);
            }

            this.Expiration = perm.Expiration;
            this.HashValue = perm.HashValue;
            this.UserHandle = perm.UserHandle;
        }


        /// <summary>
        /// Keeps the caller's list itself rather than a copy; null becomes an empty list.
        /// </summary>
        public UserPermissions(IList<IUserPermission> permissionSet)
        {
            if (permissionSet != null)
                Permissions = permissionSet;
            else
                Permissions = new List<IUserPermission>();

            Role = false;
            HashValue = new byte[4];
        }

        /// <summary>
        /// Matches plugin and role case-insensitively through ToLower and requires Authorized, e.g.
        /// an entry ("Reports", "Admin", authorized) answers true for ("reports", "ADMIN"). Empty
        /// inputs, a null list, null entries and any exception give false. One authorized match is
        /// enough, even if another matching entry is unauthorized.
        /// </summary>
        public override bool UserHasPermission(string pluginName, string role)
        {
            try
            {

                if (string.IsNullOrEmpty(pluginName) || string.IsNullOrEmpty(role))
                    return false;

                if (Permissions == null)
                    return false;

                foreach (var permission in Permissions)
                {
                    if (permission != null
                        && !string.IsNullOrEmpty(permission.PluginName) && !string.IsNullOrEmpty(pluginName)
                        && !string.IsNullOrEmpty(permission.RoleName) && !string.IsNullOrEmpty(role)
                        && permission.PluginName.ToLower() == pluginName.ToLower() && permission.RoleName.ToLower() == role.ToLower()
                        && permission.Authorized)
                    {
                        return true;

                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }


        }
    }
}
