/*
 * Wraps one WMI CIM_JobDestination instance so that its fields read and write as typed .NET
 * values, and lists the instances in a machine's root\cimv2 namespace. GetInstances builds a WQL
 * select, runs it and passes each returned ManagementObject to the constructor. Every property
 * then reads or writes that same object by name, so the wrapper keeps no state of its own.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    public class CIM_JobDestination
    {
        /// <summary>
        /// Every property below indexes this object directly, so it must be non-null before any of
        /// them is used. Setters change only this in-memory copy until something calls Put on it.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public string Caption { get { return ManagementObject["Caption"] as string; } set { ManagementObject["Caption"] = value; } }
        public string CreationClassName { get { return ManagementObject["CreationClassName"] as string; } set { ManagementObject["CreationClassName"] = value; } }
        public string Description { get { return ManagementObject["Description"] as string; } set { ManagementObject["Description"] = value; } }
        /// <summary>
        /// The getter returns null when the stored value is null; otherwise it parses the DMTF
        /// datetime string with ManagementDateTimeConverter.
        /// </summary>
        public Nullable<System.DateTime> InstallDate { get { if (ManagementObject["InstallDate"] != null) { return (Nullable<System.DateTime>) ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string); } return null; } set { ManagementObject["InstallDate"] = value; } }
        public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } }
        public string Status { get { return ManagementObject["Status"] as string; } set { ManagementObject["Status"] = value; } }
        public string SystemCreationClassName { get { return ManagementObject["SystemCreationClassName"] as string; } set { ManagementObject["SystemCreationClassName"] = value; } }
        public string SystemName { get { return ManagementObject["SystemName"] as string; } set { ManagementObject["SystemName"] = value; } }
        public CIM_JobDestination(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<CIM_JobDestination> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CIM_JobDestination> result = new List<CIM_JobDestination>();
            // A computerName of "." targets the local machine, giving \\.\root\cimv2, while "srv1"
            // gives \\srv1\root\cimv2. Connect opens the scope before the searcher uses it.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string queryString = "select * from CIM_JobDestination";
            // A filter is appended as WQL text, so "Name = 'a'" yields "select * from
            // CIM_JobDestination where Name = 'a'"; a null or empty filter leaves the plain
            // select.
            if (!string.IsNullOrEmpty(filter)) {
                queryString = queryString + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout fills the minutes slot of TimeSpan(hours, minutes, seconds), so the
            // default 20 means 20 minutes. It limits the search, not the Connect call above.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject objectManagement in searcher.Get())
            {
                result.Add(new CIM_JobDestination(objectManagement));
            }
            return result;
        }
    }
}
