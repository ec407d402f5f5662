/*
 * Wraps a WMI Win32_ServiceControl object and exposes its fields as properties that read and write
 * the underlying ManagementObject by name. GetInstances connects to root\cimv2 on the given
 * machine, runs a WQL select with an optional where clause and wraps each result. Two getters
 * differ from the plain as-cast pattern: Event turns any stored value into text, and Wait widens a
 * stored ushort to uint.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_ServiceControl
    {
        public ManagementObject ManagementObject { get; set; }
        public string Arguments { get { return ManagementObject[@"Arguments"] as string; } set { ManagementObject.SetPropertyValue("Arguments", value); } }
        public string Caption { get { return ManagementObject[@"Caption"] as string; } set { ManagementObject.SetPropertyValue("Caption", value); } }
        public string Description { get { return ManagementObject[@"Description"] as string; } set { ManagementObject.SetPropertyValue("Description", value); } }
        /// <summary>
        /// Event checks for null and then calls ToString, so any non-null stored value becomes its
        /// string form; a stored number 1 reads as "1". The indexer is read twice, once for the
        /// check and once for the conversion.
        /// </summary>
        public string Event { get { return ManagementObject[@"Event"] == null ? null : ManagementObject[@"Event"].ToString(); } set { ManagementObject.SetPropertyValue("Event", value); } }
        public string ID { get { return ManagementObject[@"ID"] as string; } set { ManagementObject.SetPropertyValue("ID", value); } }
        public string Name { get { return ManagementObject[@"Name"] as string; } set { ManagementObject.SetPropertyValue("Name", value); } }
        public string ProductCode { get { return ManagementObject[@"ProductCode"] as string; } set { ManagementObject.SetPropertyValue("ProductCode", value); } }
        public string SettingID { get { return ManagementObject[@"SettingID"] as string; } set { ManagementObject.SetPropertyValue("SettingID", value); } }
        /// <summary>
        /// The getter accepts only a boxed ushort and widens it, so a stored 30 reads as 30. Any
        /// other stored type, or no value, reads as null. The setter passes the uint? value
        /// unchanged.
        /// </summary>
        public uint? Wait { get { return (uint?)(ManagementObject[@"Wait"] as ushort?); } set { ManagementObject.SetPropertyValue("Wait", value); } }
        public Win32_ServiceControl(ManagementObject obj) { ManagementObject = obj; }
        public static IList<Win32_ServiceControl> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_ServiceControl>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var query = @"select * from Win32_ServiceControl";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            var obbjectQuery = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(scope, obbjectQuery))
            {
                // TimeSpan(0, connectTimeout, 0) makes connectTimeout a count of minutes. The
                // searcher and its results are disposed after every object has been wrapped.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        instances.Add(new Win32_ServiceControl(obj));
                    }
                }
            }
            return instances;
        }
    }
}
