/*
 * Creates, deletes and tests for WMI namespaces through the System.Management API. Each method
 * gets the "__namespace" system class in the given scope from GetWmiClass, then either creates an
 * instance of it or searches its instances by name. For example, CreateWmiNamespace("Root",
 * "RalriLor") makes the namespace Root\RalriLor.
 */
using System.Management;

namespace Obvilix.Core.Agent.WmiUtilities
{
    public class WmiOps
    {
        /// <summary>
        /// Create a new namespace inside a predefined scope.
        /// </summary>
        public static void CreateWmiNamespace(string scope, string nsName)
        {
            // WMI namespaces are instances of the "__namespace" system class inside their parent
            // scope.
            ManagementClass WmiClass = GetWmiClass(scope, "__namespace");
            ManagementObject NewNS = WmiClass.CreateInstance();
            NewNS["Name"] = nsName;
            // Nothing is created on the WMI side until Put commits the new instance.
            NewNS.Put();
        }

        /// <summary>
        /// Removes a namespace instance from the specified scope.
        /// </summary>
        public static void DeleteWmiNamespace(string scope, string nsName)
        {
            ManagementClass WmiClass = GetWmiClass(scope, "__namespace");
            ManagementObjectCollection WmiCollection = WmiClass.GetInstances();
            foreach (ManagementObject WmiNamespace in WmiCollection)
            {
                // The match is case-sensitive, and every instance that matches is deleted.
                if (WmiNamespace["Name"].ToString().Equals(nsName))
                {
                    WmiNamespace.Delete();
                }
            }
        }

        /// <summary>
        /// Checks if a namespace instance exists
        /// </summary>
        public static bool WmiNamespaceExists(string scope, string nsName)
        {
            try
            {
                ManagementClass WmiClass = GetWmiClass(scope, "__namespace");
                ManagementObjectCollection WmiCollection = WmiClass.GetInstances();
                foreach (ManagementObject wmiNamespace in WmiCollection)
                {
                    if (wmiNamespace["Name"].ToString().Equals(nsName)) { return true; }
                }
            }
            catch (ManagementException ex)
            {
                // A scope that does not exist counts as "not found". Any other WMI error is
                // rethrown to the caller.
                if (ex.ErrorCode == ManagementStatus.InvalidNamespace) return false;
                else throw;
            }

            return false;
        }

        /// <summary>
        /// Get a WMI ManagementClass object.
        /// </summary>
        /// <returns>ManagementClass object.</returns>
        public static ManagementClass GetWmiClass(string scope, string path)
        {
            ManagementScope mgmtScope = new ManagementScope(scope);
            ManagementPath mgmtPath = new ManagementPath(path);
            ManagementClass myClass = new ManagementClass(mgmtScope, mgmtPath, null);
            // Get binds the class right away, so a bad scope or path throws ManagementException
            // here and not on first use.
            myClass.Get();
            return myClass;
        }
    }
}
