using System;
using System.Collections.Generic;
using System.Management;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    /// <summary>
    /// WMI operations shared by the providers, the user agent and the agent plug-in: namespaces and
    /// their security, classes, and instances written from the *_T record types.
    /// </summary>
    public class WmiOps
    {
        /// <summary>
        /// Namespace rights the callers need to keep their inventory: enable account, execute
        /// methods, full and partial write, provider write (WBEM_ENABLE .. WBEM_WRITE_PROVIDER).
        /// </summary>
        private const int NamespaceFullAccessMask = 0x1 | 0x2 | 0x4 | 0x8 | 0x10;

        /// <summary>
        /// Get a WMI ManagementClass object.
        /// </summary>
        public static ManagementClass GetWmiClass(string scope, string path)
        {
            ManagementClass myClass = new ManagementClass(new ManagementScope(scope), new ManagementPath(path), null);
            // Get binds the class at once, so a missing class fails here.
            myClass.Get();
            return myClass;
        }

        /// <summary>
        /// True when the class exists in the namespace; a missing class or namespace is false.
        /// </summary>
        public static bool WmiClassExists(string scope, string className)
        {
            try
            {
                using (GetWmiClass(scope, className)) { }
                return true;
            }
            catch (ManagementException ex) when (ex.ErrorCode == ManagementStatus.NotFound || ex.ErrorCode == ManagementStatus.InvalidClass || ex.ErrorCode == ManagementStatus.InvalidNamespace)
            {
                return false;
            }
        }

        /// <summary>
        /// Creates an empty static class; its properties are added by the caller.
        /// </summary>
        public static void CreateWmiClass(string scope, string className)
        {
            using (ManagementClass newClass = new ManagementClass(new ManagementScope(scope), new ManagementPath(), null))
            {
                newClass["__CLASS"] = className;
                newClass.Put();
            }
        }

        /// <summary>
        /// Deletes every instance of the class.
        /// </summary>
        public static void DeleteWmiInstances(ManagementClass wmiClass)
        {
            foreach (ManagementObject instance in wmiClass.GetInstances())
            {
                instance.Delete();
            }
        }

        /// <summary>
        /// Deletes the instances whose named properties all hold the given values (text compared
        /// without case, as Windows compares account names).
        /// </summary>
        public static void DeleteWmiInstancesWithMatchingProperties(ManagementClass wmiClass, string[] propertyNames, object[] propertyValues)
        {
            foreach (ManagementObject instance in wmiClass.GetInstances())
            {
                bool matches = true;
                for (int i = 0; i < propertyNames.Length && matches; i++)
                {
                    matches = string.Equals(instance[propertyNames[i]]?.ToString(), propertyValues[i]?.ToString(), StringComparison.OrdinalIgnoreCase);
                }
                if (matches)
                {
                    instance.Delete();
                }
            }
        }

        /// <summary>
        /// Writes one record as an instance of the class: every public instance field of the record
        /// type except __exists becomes the property of that name (dates in DMTF form). An instance
        /// with the same key values is replaced. Returns the errors, empty on success.
        /// </summary>
        public static List<string> CreateOrUpdateClassInstance(ManagementClass wmiClass, object record, Type recordType)
        {
            List<string> errors = new List<string>();
            try
            {
                using (ManagementObject instance = wmiClass.CreateInstance())
                {
                    foreach (FieldInfo field in recordType.GetFields(BindingFlags.Public | BindingFlags.Instance))
                    {
                        if (field.Name == "__exists")
                        {
                            continue;
                        }
                        object value = field.GetValue(record);
                        if (value is DateTime date)
                        {
                            value = ManagementDateTimeConverter.ToDmtfDateTime(date);
                        }
                        if (value != null)
                        {
                            instance[field.Name] = value;
                        }
                    }
                    instance.Put(new PutOptions { Type = PutType.UpdateOrCreate });
                }
            }
            catch (Exception e)
            {
                string error = MethodBase.GetCurrentMethod().Name + ": " + wmiClass.ClassPath.ClassName + ": " + e.Message;
                Logger.AddLine(error, 3);
                errors.Add(error);
            }
            return errors;
        }

        /// <summary>
        /// Records a module's errors in its status instance and saves it. Errors are added to those
        /// already recorded in this run; with none, a cleared status (not available) becomes
        /// Success.
        /// </summary>
        public static void UpdateModuleError(ManagementObject moduleObject, List<string> errors)
        {
            try
            {
                string current = moduleObject["Error"] as string;
                bool cleared = string.IsNullOrEmpty(current) || current == WmiGlobals.strNotAvailable || current == WmiGlobals.strSuccess;
                if (errors == null || errors.Count == 0)
                {
                    if (cleared)
                    {
                        moduleObject["Error"] = WmiGlobals.strSuccess;
                    }
                }
                else
                {
                    moduleObject["Error"] = (cleared ? "" : current + "; ") + string.Join("; ", errors);
                }
                moduleObject.Put();
            }
            catch (Exception e)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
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
                foreach (ManagementObject wmiNamespace in WmiClass.GetInstances())
                {
                    if (wmiNamespace["Name"].ToString().Equals(nsName, StringComparison.OrdinalIgnoreCase)) { return true; }
                }
            }
            catch (ManagementException ex)
            {
                // A parent scope that does not exist is reported as "not found"; any other WMI
                // error is rethrown.
                if (ex.ErrorCode == ManagementStatus.InvalidNamespace) return false;
                else throw;
            }

            return false;
        }

        /// <summary>
        /// Create a new namespace inside a predefined scope.
        /// </summary>
        public static void CreateWmiNamespace(string scope, string nsName)
        {
            ManagementClass WmiClass = GetWmiClass(scope, "__namespace");
            ManagementObject NewNS = WmiClass.CreateInstance();
            NewNS["Name"] = nsName;
            NewNS.Put();
        }

        /// <summary>
        /// True when the calling account holds every right of NamespaceFullAccessMask on the
        /// namespace (__SystemSecurity.GetCallerAccessRights).
        /// </summary>
        public static bool WmiNamespaceFullAccess(string scope)
        {
            using (ManagementBaseObject result = InvokeMethod(scope, "__SystemSecurity", "GetCallerAccessRights", null))
            {
                if (Convert.ToUInt32(result["ReturnValue"]) != 0)
                {
                    return false;
                }
                int rights = Convert.ToInt32(result["Rights"]);
                return (rights & NamespaceFullAccessMask) == NamespaceFullAccessMask;
            }
        }

        /// <summary>
        /// Grants each SID the rights of NamespaceFullAccessMask on the namespace and the
        /// namespaces below it. A SID that already has an allow entry holding them is left alone.
        /// </summary>
        public static void SetWmiNamespaceSecurityPermissions(string scope, string[] sids)
        {
            byte[] sdBytes;
            using (ManagementBaseObject result = InvokeMethod(scope, "__SystemSecurity", "GetSD", null))
            {
                sdBytes = (byte[])result["SD"];
            }
            RawSecurityDescriptor sd = new RawSecurityDescriptor(sdBytes, 0);
            bool changed = false;
            foreach (string sidText in sids)
            {
                SecurityIdentifier sid = new SecurityIdentifier(sidText);
                bool present = false;
                foreach (GenericAce ace in sd.DiscretionaryAcl)
                {
                    if (ace is CommonAce common && common.AceQualifier == AceQualifier.AccessAllowed && common.SecurityIdentifier == sid
                        && (common.AccessMask & NamespaceFullAccessMask) == NamespaceFullAccessMask)
                    {
                        present = true;
                    }
                }
                if (!present)
                {
                    sd.DiscretionaryAcl.InsertAce(sd.DiscretionaryAcl.Count, new CommonAce(AceFlags.ContainerInherit, AceQualifier.AccessAllowed, NamespaceFullAccessMask, sid, false, null));
                    changed = true;
                }
            }
            if (!changed)
            {
                return;
            }
            byte[] newSd = new byte[sd.BinaryLength];
            sd.GetBinaryForm(newSd, 0);
            using (ManagementBaseObject inParams = GetMethodParameters(scope, "__SystemSecurity", "SetSD"))
            {
                inParams["SD"] = newSd;
                using (ManagementBaseObject result = InvokeMethod(scope, "__SystemSecurity", "SetSD", inParams))
                {
                    uint returnValue = Convert.ToUInt32(result["ReturnValue"]);
                    if (returnValue != 0)
                    {
                        throw new ManagementException("SetSD on " + scope + " returned " + returnValue);
                    }
                }
            }
        }

        /// <summary>
        /// False when the text is a SID string (S-1-...), true for an account name.
        /// </summary>
        public static bool IsUserName(string userId)
        {
            try
            {
                new SecurityIdentifier(userId);
                return false;
            }
            catch (ArgumentException)
            {
                return true;
            }
        }

        /// <summary>
        /// The DOMAIN\user account of a SID string.
        /// </summary>
        public static string GetUserFromSID(string sid)
        {
            return new SecurityIdentifier(sid).Translate(typeof(NTAccount)).ToString();
        }

        /// <summary>
        /// The SID string of an account or group name.
        /// </summary>
        public static string GetSIDFromUser(string user)
        {
            return new NTAccount(user).Translate(typeof(SecurityIdentifier)).ToString();
        }

        /// <summary>
        /// The input parameters of a class method in the given namespace.
        /// </summary>
        public static ManagementBaseObject GetMethodParameters(string scope, string path, string methodName)
        {
            using (ManagementClass wmiClass = GetWmiClass(scope, path))
            {
                return wmiClass.GetMethodParameters(methodName);
            }
        }

        /// <summary>
        /// Runs a class method in the given namespace and returns its output parameters.
        /// </summary>
        public static ManagementBaseObject InvokeMethod(string scope, string path, string methodName, ManagementBaseObject inParams)
        {
            using (ManagementClass wmiClass = GetWmiClass(scope, path))
            {
                wmiClass.Scope.Options.EnablePrivileges = true;
                return wmiClass.InvokeMethod(methodName, inParams, null);
            }
        }
    }
}
