/*
 * Exposes Win32_ComponentCategory instances from root\cimv2 as typed wrappers whose properties
 * index straight into a ManagementObject. GetInstances is the only code here that builds wrappers
 * from WMI. It opens the scope, runs the select with an optional where clause, and returns them in
 * a list.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Win32_ComponentCategory
    {
        /// <summary>
        /// Holds the live data. Setters change it in memory only, since nothing here calls Put.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        public string CategoryId
        {
            // Returned as stored, with no parsing.
            get { return ManagementObject["CategoryId"] as string; }
            set { ManagementObject["CategoryId"] = value; }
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
                // Guards the conversion below so that a missing date yields null instead of an
                // exception.
                if (ManagementObject["InstallDate"] == null)
                    return null;
                return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
            }
            set { ManagementObject["InstallDate"] = value; }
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

        public Win32_ComponentCategory(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_ComponentCategory> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<Win32_ComponentCategory>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // A failed connection throws here, and no partial list is returned.
            scope.Connect();

            var queryStr = @"select * from Win32_ComponentCategory";
            if (!String.IsNullOrEmpty(filter))
                queryStr = queryStr + " where " + filter;
            var queryObj = new ObjectQuery(queryStr);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, queryObj);
            // With the default of 20 this is a 20-minute timeout, because the middle TimeSpan
            // argument is minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject result in searcher.Get())
            {
                // Result order is whatever the searcher yields. No sorting is applied.
                results.Add(new Win32_ComponentCategory(result));
            }

            return results;
        }
    }
}
