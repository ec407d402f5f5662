/*
 * Fetches Win32_SecuritySettingAuditing instances from WMI's root\cimv2 namespace and wraps each
 * one so its properties can be read and written as typed members. GetInstances connects to the
 * chosen machine, issues the select with an optional where clause, and adds one wrapper per
 * result. All property values stay in the wrapped ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_SecuritySettingAuditing
    {
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Properties return null when WMI holds no value or a value of another type. Writes stay
        /// in memory only.
        /// </summary>
        public uint? AuditedAccessMask { get { return ManagementObject["AuditedAccessMask"] as uint?; } set { ManagementObject["AuditedAccessMask"] = value; } }
        public String GuidInheritedObjectType { get { return ManagementObject["GuidInheritedObjectType"] as String; } set { ManagementObject["GuidInheritedObjectType"] = value; } }
        public String GuidObjectType { get { return ManagementObject["GuidObjectType"] as String; } set { ManagementObject["GuidObjectType"] = value; } }
        public uint? Inheritance { get { return ManagementObject["Inheritance"] as uint?; } set { ManagementObject["Inheritance"] = value; } }
        public string SecuritySetting { get { return ManagementObject["SecuritySetting"] as string; } set { ManagementObject["SecuritySetting"] = value; } }
        public string Trustee { get { return ManagementObject["Trustee"] as string; } set { ManagementObject["Trustee"] = value; } }
        public uint? Type { get { return ManagementObject["Type"] as uint?; } set { ManagementObject["Type"] = value; } }

        /// <summary>
        /// The wrapper holds this reference directly, so its accessors throw if it is null.
        /// </summary>
        public Win32_SecuritySettingAuditing(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_SecuritySettingAuditing> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_SecuritySettingAuditing>();

            // A computerName of "." targets the local machine. Any other name is inserted between
            // the leading backslashes and the namespace.
            var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            var queryString = "select * from Win32_SecuritySettingAuditing";
            if (!string.IsNullOrEmpty(filter))
            {
                // An empty or null filter leaves the query unrestricted, returning every instance.
                queryString = queryString + " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is read as minutes: 20 yields TimeSpan 00:20:00.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // searcher.Get runs the query once here, and each result becomes one wrapper in order.
            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                result.Add(new Win32_SecuritySettingAuditing(mgmtObj));
            }

            // The list is empty, never null, when nothing matches.
            return result;
        }

    }
}
