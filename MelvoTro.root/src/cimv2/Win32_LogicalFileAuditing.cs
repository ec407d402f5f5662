/*
 * Reads Win32_LogicalFileAuditing instances from WMI's root\cimv2 namespace on the local or a
 * remote machine and wraps each one in a typed object. GetInstances connects, runs a WQL select
 * with an optional where clause, and wraps every returned ManagementObject. Each property accessor
 * reads or writes the wrapped object's property by name, so all state lives in that
 * ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_LogicalFileAuditing
    {
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Each "as" cast returns null when the property has no value or holds another type.
        /// Setters change only the in-memory object, because nothing here calls Put.
        /// </summary>
        public uint? AuditedAccessMask { get { return ManagementObject["AuditedAccessMask"] as uint?; } set { ManagementObject["AuditedAccessMask"] = value; } }
        public String GuidInheritedObjectType { get { return ManagementObject["GuidInheritedObjectType"] as String; } set { ManagementObject["GuidInheritedObjectType"] = value; } }
        public String GuidObjectType { get { return ManagementObject["GuidObjectType"] as String; } set { ManagementObject["GuidObjectType"] = value; } }
        public uint? Inheritance { get { return ManagementObject["Inheritance"] as uint?; } set { ManagementObject["Inheritance"] = value; } }
        public string SecuritySetting { get { return ManagementObject["SecuritySetting"] as string; } set { ManagementObject["SecuritySetting"] = value; } }
        public string Trustee { get { return ManagementObject["Trustee"] as string; } set { ManagementObject["Trustee"] = value; } }
        public uint? Type { get { return ManagementObject["Type"] as uint?; } set { ManagementObject["Type"] = value; } }

        /// <summary>
        /// The object is stored as given, and every accessor dereferences it, so a null argument
        /// makes later property access throw.
        /// </summary>
        public Win32_LogicalFileAuditing(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_LogicalFileAuditing> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_LogicalFileAuditing>();

            // With the default ".", the path becomes \\.\root\cimv2, which is the local machine.
            var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            var queryString = "select * from Win32_LogicalFileAuditing";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended unchanged after " where ", so it must already be valid
                // WQL conditions.
                queryString = queryString + " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // TimeSpan takes hours, minutes and seconds, so connectTimeout counts minutes: the
                // default 20 gives a 20-minute timeout.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject mgmtObj in collection)
                    {
                        result.Add(new Win32_LogicalFileAuditing(mgmtObj));
                    }
                }
            }

            // A query that matches nothing returns an empty list, not null.
            return result;
        }

    }
}
