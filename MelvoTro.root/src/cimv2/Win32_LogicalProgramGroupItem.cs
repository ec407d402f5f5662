/*
 * Represents a Win32_LogicalProgramGroupItem instance from root\cimv2 through typed accessors over
 * its ManagementObject. GetInstances is the way to obtain wrappers: it connects, runs the class
 * query with an optional WQL condition, and wraps each object. The searcher and collection are
 * disposed when the method returns.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Win32_LogicalProgramGroupItem
    {
        /// <summary>
        /// Source and target of every accessor below.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        public DateTime? InstallDate
        {
            get
            {
                if (ManagementObject["InstallDate"] == null)
                    return null;
                // The DMTF text is parsed here, and malformed text throws.
                return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
            }
            // Writing null clears the date. Any other value is stored as DMTF text via
            // ToDmtfDateTime.
            set { ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        public string Status
        {
            get { return ManagementObject["Status"] as string; }
            set { ManagementObject["Status"] = value; }
        }

        public Win32_LogicalProgramGroupItem(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_LogicalProgramGroupItem> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<Win32_LogicalProgramGroupItem>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // The connection happens first, and an exception from it ends the method.
            scope.Connect();

            var queryStr = @"select * from Win32_LogicalProgramGroupItem";
            // The filter text goes in unchanged after " where ", so a null or empty filter returns
            // every instance.
            if (!String.IsNullOrEmpty(filter))
                queryStr = queryStr + " where " + filter;
            var queryObj = new ObjectQuery(queryStr);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, queryObj))
            {
                // connectTimeout is read as minutes: 20 gives 20 minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection collection = searcher.Get())
                {
                    foreach (ManagementObject result in collection)
                    {
                        // Each returned object gets its own wrapper. No matches gives an empty
                        // list.
                        results.Add(new Win32_LogicalProgramGroupItem(result));
                    }
                }
            }

            return results;
        }
    }
}
