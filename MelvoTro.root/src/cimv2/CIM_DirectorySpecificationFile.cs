/*
 * Wraps one CIM_DirectorySpecificationFile instance from root\cimv2 and reads or writes its two
 * string properties by name on the held ManagementObject. GetInstances connects, runs a select
 * with an optional where clause and wraps each result, returning an empty list when nothing
 * matches.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;

    public class CIM_DirectorySpecificationFile
    {
        
        public ManagementObject ManagementObject { get; set; }
        
        public string DirectorySpecification
        {
            get
            {
                // The as cast returns null when the value is null or not a string.
                return (this.ManagementObject["DirectorySpecification"] as string);
            }
            set
            {
                // Only the in-memory object changes; nothing here writes it back to WMI.
                ManagementObject["DirectorySpecification"] = value;
            }
        }
        
        public string FileSpecification
        {
            get
            {
                return (this.ManagementObject["FileSpecification"] as string);
            }
            set
            {
                ManagementObject["FileSpecification"] = value;
            }
        }

        public CIM_DirectorySpecificationFile(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<CIM_DirectorySpecificationFile> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CIM_DirectorySpecificationFile> list = new List<CIM_DirectorySpecificationFile>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            string queryString = "select * from CIM_DirectorySpecificationFile";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended as raw WQL, e.g. "FileSpecification = 'a'" gives "...
                // where FileSpecification = 'a'".
                queryString = queryString + " where " + filter;
            }

            ObjectQuery objQuery = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, objQuery);
            // TimeSpan takes hours, minutes, seconds, so the default 20 means 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (var baseObj in searcher.Get())
            {
                list.Add(new CIM_DirectorySpecificationFile((ManagementObject)baseObj));
            }
            return list;
        }
    }
}
