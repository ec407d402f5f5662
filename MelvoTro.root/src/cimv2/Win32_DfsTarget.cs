/*
 * Wraps a WMI Win32_DfsTarget instance as typed properties and lists the instances in root\cimv2
 * on a given machine. GetInstances connects, runs a WQL select with an optional where clause, and
 * wraps each returned object. Each property then reads or writes that object by name, keeping no
 * copy.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    public class Win32_DfsTarget
    {
        /// <summary>
        /// Backing instance for all properties; it must be non-null before any of them is read or
        /// written. Setters alter only this in-memory copy until something calls Put.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public string Caption { get { return ManagementObject["Caption"] as string; } set { ManagementObject["Caption"] = value; } }
        public string Description { get { return ManagementObject["Description"] as string; } set { ManagementObject["Description"] = value; } }
        /// <summary>
        /// Returns null when the stored value is null; otherwise ManagementDateTimeConverter parses
        /// the DMTF string into a DateTime.
        /// </summary>
        public Nullable<System.DateTime> InstallDate { get { if (ManagementObject["InstallDate"] != null) { return (Nullable<System.DateTime>) ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string); } return null; } set { ManagementObject["InstallDate"] = value; } }
        public string LinkName { get { return ManagementObject["LinkName"] as string; } set { ManagementObject["LinkName"] = value; } }
        public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } }
        public string ServerName { get { return ManagementObject["ServerName"] as string; } set { ManagementObject["ServerName"] = value; } }
        public string ShareName { get { return ManagementObject["ShareName"] as string; } set { ManagementObject["ShareName"] = value; } }
        /// <summary>
        /// Yields a value only when WMI boxed a uint; an empty field or a value of another boxed
        /// type comes back as null.
        /// </summary>
        public Nullable<uint> State { get { return ManagementObject["State"] as Nullable<uint>; } set { ManagementObject["State"] = value; } }
        public string Status { get { return ManagementObject["Status"] as string; } set { ManagementObject["Status"] = value; } }
        public Win32_DfsTarget(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<Win32_DfsTarget> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_DfsTarget> result = new List<Win32_DfsTarget>();
            // A computerName of "." gives \\.\root\cimv2, the local machine. Connect runs before
            // the query is built, so connection errors surface first.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string queryString = "select * from Win32_DfsTarget";
            // A filter such as "ServerName = 'a'" becomes "select * from Win32_DfsTarget where
            // ServerName = 'a'"; null or "" adds nothing.
            if (!string.IsNullOrEmpty(filter)) {
                queryString = queryString + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is passed as minutes, so the default 20 gives the search a 20-minute
            // limit rather than limiting Connect.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject objectManagement in searcher.Get())
            {
                result.Add(new Win32_DfsTarget(objectManagement));
            }
            return result;
        }
    }
}
