/*
 * Wraps a WMI Win32_Patch object and exposes its text and numeric fields as nullable properties.
 * GetInstances runs "select * from Win32_Patch" against root\cimv2 on the chosen machine, adding
 * the caller's filter as a where clause. It returns one wrapper per result object. Each property
 * reads from or writes to that wrapped ManagementObject at the moment it is accessed.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_Patch
    {
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Attributes and PatchSize are null unless the stored value is a boxed uint. A value of
        /// another numeric type also reads as null.
        /// </summary>
        public uint? Attributes { get { return ManagementObject[@"Attributes"] as uint?; } set { ManagementObject.SetPropertyValue("Attributes", value); } }
        public string Caption { get { return ManagementObject[@"Caption"] as string; } set { ManagementObject.SetPropertyValue("Caption", value); } }
        public string Description { get { return ManagementObject[@"Description"] as string; } set { ManagementObject.SetPropertyValue("Description", value); } }
        public string File { get { return ManagementObject[@"File"] as string; } set { ManagementObject.SetPropertyValue("File", value); } }
        public uint? PatchSize { get { return ManagementObject[@"PatchSize"] as uint?; } set { ManagementObject.SetPropertyValue("PatchSize", value); } }
        public string ProductCode { get { return ManagementObject[@"ProductCode"] as string; } set { ManagementObject.SetPropertyValue("ProductCode", value); } }
        /// <summary>
        /// Sequence uses int?, so only a boxed int comes through; a uint or long of the same value
        /// reads as null.
        /// </summary>
        public int? Sequence { get { return ManagementObject[@"Sequence"] as int?; } set { ManagementObject.SetPropertyValue("Sequence", value); } }
        public string SettingID { get { return ManagementObject[@"SettingID"] as string; } set { ManagementObject.SetPropertyValue("SettingID", value); } }
        public Win32_Patch(ManagementObject obj) { ManagementObject = obj; }
        public static IList<Win32_Patch> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_Patch>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var query = @"select * from Win32_Patch";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text goes into the query unchanged. With filter "Sequence > 1", the
                // query becomes "select * from Win32_Patch where Sequence > 1".
                query += " where " + filter;
            }
            var obbjectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, obbjectQuery);
            // connectTimeout counts minutes, not seconds; the default 20 gives twenty minutes for
            // the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new Win32_Patch(obj));
            }
            return instances;
        }
    }
}
