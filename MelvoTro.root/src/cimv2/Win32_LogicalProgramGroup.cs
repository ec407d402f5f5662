/*
 * Wraps a Win32_LogicalProgramGroup instance from root\cimv2 with typed properties over a
 * ManagementObject, converting InstallDate between DateTime and DMTF text in both directions.
 * GetInstances connects, queries the class with an optional where condition, and wraps every
 * result. It disposes the searcher and the result collection once the list is filled.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Win32_LogicalProgramGroup
    {
        /// <summary>
        /// Every property reads or writes this object by property name. It must not be null.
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

        public string GroupName
        {
            get { return ManagementObject["GroupName"] as string; }
            set { ManagementObject["GroupName"] = value; }
        }

        public DateTime? InstallDate
        {
            get
            {
                if (ManagementObject["InstallDate"] == null)
                    return null;
                // Runs only when a value exists, parsing the DMTF string into a DateTime.
                return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
            }
            // A null value is stored as null. Otherwise the DateTime is written as a DMTF string,
            // the same form the getter parses.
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

        public string UserName
        {
            get { return ManagementObject["UserName"] as string; }
            set { ManagementObject["UserName"] = value; }
        }

        public Win32_LogicalProgramGroup(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_LogicalProgramGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<Win32_LogicalProgramGroup>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Throws if the scope cannot connect, before the query is built or run.
            scope.Connect();

            var queryStr = @"select * from Win32_LogicalProgramGroup";
            if (!String.IsNullOrEmpty(filter))
                queryStr = queryStr + " where " + filter;
            var queryObj = new ObjectQuery(queryStr);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, queryObj))
            {
                // The middle TimeSpan argument is minutes, so the default gives 20 minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // The collection is enumerated fully inside this block, so the list is complete
                // before the using statement disposes the collection.
                using (ManagementObjectCollection collection = searcher.Get())
                {
                    foreach (ManagementObject result in collection)
                    {
                        results.Add(new Win32_LogicalProgramGroup(result));
                    }
                }
            }

            return results;
        }
    }
}
