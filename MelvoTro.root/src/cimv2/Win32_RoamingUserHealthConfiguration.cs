/*
 * Wraps one Win32_RoamingUserHealthConfiguration instance from root\cimv2, exposing a nullable
 * byte and four nullable uint hour values, each read and written by name on the held
 * ManagementObject. GetInstances connects to the named computer, queries all instances or those
 * matching the optional where clause, and wraps each one.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;

    public class Win32_RoamingUserHealthConfiguration
    {
        
        public ManagementObject ManagementObject { get; set; }
        
        public System.Byte? HealthStatusForTempProfiles
        {
            get
            {
                // as System.Byte? unboxes only a boxed byte; a value boxed as any other integer
                // type, or null, gives null.
                return (this.ManagementObject["HealthStatusForTempProfiles"] as System.Byte?);
            }
            set
            {
                // A null value clears the property; nothing here writes the change back to WMI.
                ManagementObject["HealthStatusForTempProfiles"] = value;
            }
        }
        
        public uint? LastProfileDownloadIntervalCautionInHours
        {
            get
            {
                // The same exact-type rule holds for uint: a boxed int or ulong reads as null, not
                // as a converted number.
                return (this.ManagementObject["LastProfileDownloadIntervalCautionInHours"] as uint?);
            }
            set
            {
                // The value is stored as given; no range check is done here.
                ManagementObject["LastProfileDownloadIntervalCautionInHours"] = value;
            }
        }
        
        public uint? LastProfileDownloadIntervalUnhealthyInHours
        {
            get
            {
                return (this.ManagementObject["LastProfileDownloadIntervalUnhealthyInHours"] as uint?);
            }
            set
            {
                ManagementObject["LastProfileDownloadIntervalUnhealthyInHours"] = value;
            }
        }
        
        public uint? LastProfileUploadIntervalCautionInHours
        {
            get
            {
                return (this.ManagementObject["LastProfileUploadIntervalCautionInHours"] as uint?);
            }
            set
            {
                ManagementObject["LastProfileUploadIntervalCautionInHours"] = value;
            }
        }
        
        public uint? LastProfileUploadIntervalUnhealthyInHours
        {
            get
            {
                return (this.ManagementObject["LastProfileUploadIntervalUnhealthyInHours"] as uint?);
            }
            set
            {
                ManagementObject["LastProfileUploadIntervalUnhealthyInHours"] = value;
            }
        }

        public Win32_RoamingUserHealthConfiguration(ManagementObject obj)
        {
            // Stores obj unchecked; a null obj fails on the first property access.
            ManagementObject = obj;
        }

        public static IList<Win32_RoamingUserHealthConfiguration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_RoamingUserHealthConfiguration> list = new List<Win32_RoamingUserHealthConfiguration>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect runs first, so a failed connection throws before any query.
            scope.Connect();

            string queryString = "select * from Win32_RoamingUserHealthConfiguration";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is raw WQL after " where ", e.g.
                // "LastProfileUploadIntervalCautionInHours > 0".
                queryString = queryString + " where " + filter;
            }

            ObjectQuery objQuery = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, objQuery);
            // TimeSpan(0, connectTimeout, 0): the default 20 is 20 minutes, applied to the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (var baseObj in searcher.Get())
            {
                list.Add(new Win32_RoamingUserHealthConfiguration((ManagementObject)baseObj));
            }
            return list;
        }
    }
}
